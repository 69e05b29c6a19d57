using System;
using System.Collections.Generic;
using System.IO;
using iOSDevice;
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.UIKit;
using TELREVIK.Utils;
using UnityEngine;
using Xunit;

public class UserInputTests
{
    [Fact]
    public void TextFields()
    {
        var field = new UITextField(new Rect(0, 0, 200, 30)) { text = "Hi", placeholder = "Name" };
        var seen = new List<string>();
        field.DidBeginEditing += (s, e) => seen.Add("didBegin");
        field.DidEndEditing += (s, e) => seen.Add("didEnd");
        field.TextDidBeginEditing += (s, e) => seen.Add(e.name);
        field.TextDidChange += (s, e) => seen.Add(((UITextField)s).text);
        field.TextDidEndEditing += (s, e) => seen.Add(e.name);

        // Editing has to begin before TypeText is accepted.
        Assert.True(Device.BeginEditing(field.Uuid));
        // With no change handler set, the text is appended at the end, so "Hi" becomes "Hi!".
        Assert.True(Device.TypeText(field.Uuid, "!"));
        NSRange range = default;
        string typed = null;
        field.shouldChangeCharactersInHandler = (f, r, s) => { range = r; typed = s; return true; };
        // Replaces the range at location 0 with length 2, so "Hi!" becomes "Yo!", and the handler
        // receives that range and the string "Yo".
        Assert.True(Device.TypeText(field.Uuid, "Yo", 0, 2));
        Assert.True(Device.EndEditing(field.Uuid));
        Host.Frame();

        Assert.Equal((0u, 2u, "Yo"), (range.location, range.length, typed));
        Assert.Equal(("Yo!", "Name"), (field.text, field.placeholder));
        // TextDidChange is raised after the text has changed, since the sender shows "Hi!" and
        // then "Yo!". The delegate events DidBeginEditing and DidEndEditing are recorded after
        // every notification.
        Assert.Equal(new[] { UITextField.UITextFieldTextDidBeginEditingNotification, "Hi!", "Yo!", UITextField.UITextFieldTextDidEndEditingNotification, "didBegin", "didEnd" }, seen);
        Assert.True(Device.ClearText(field.Uuid));
        Assert.Equal("", field.text);
    }

    [Fact]
    public void Alerts()
    {
        var alert = new UIAlertView("Save", "Keep your progress?", null, "Cancel", "Save");
        // "Cancel" takes index 0 and "Save" index 1, so the next added button gets index 2.
        Assert.Equal(2, alert.AddButton("Later"));
        var seen = new List<string>();
        alert.WillPresent += (s, e) => seen.Add("willPresent");
        alert.DidPresent += (s, e) => seen.Add("didPresent");
        alert.ClickedButtonAtIndex += (s, e) => seen.Add("clicked " + e.buttonIndex + " " + alert.ButtonTitleAtIndex(e.buttonIndex));
        alert.WillDismissWithButtonIndex += (s, e) => seen.Add("willDismiss " + e.buttonIndex);
        alert.DidDismissWithButtonIndex += (s, e) => seen.Add("didDismiss " + e.buttonIndex);
        alert.alertViewStyle = UIAlertViewStyle.PlainTextInput;

        alert.Show();
        Assert.True(alert.visible);
        // Index 1 is "Save". The click is followed by the will-dismiss and did-dismiss events with
        // the same index.
        Assert.True(Device.TapAlertButton(alert.Uuid, 1));
        Host.Frame();

        Assert.False(alert.visible);
        Assert.Equal(new[] { "willPresent", "didPresent", "clicked 1 Save", "willDismiss 1", "didDismiss 1" }, seen);
        // numberOfButtons counts the cancel button as well.
        Assert.Equal((3, 0, 1), (alert.numberOfButtons, alert.cancelButtonIndex, alert.firstOtherButtonIndex));
        // PlainTextInput gives exactly one text field, so index 1 returns null.
        Assert.NotNull(alert.TextFieldAtIndex(0));
        Assert.Null(alert.TextFieldAtIndex(1));
    }

    [Fact]
    public void ImagePicker()
    {
        Assert.True(UIImagePickerController.IsSourceTypeAvailable(UIImagePickerControllerSourceType.PhotoLibrary));
        // The device offers the photo library but no camera.
        Assert.False(UIImagePickerController.IsSourceTypeAvailable(UIImagePickerControllerSourceType.Camera));
        var picker = new UIImagePickerController { sourceType = UIImagePickerControllerSourceType.SavedPhotosAlbum };
        picker.mediaTypes = UIImagePickerController.AvailableMediaTypes(picker.sourceType);
        // The saved photos album offers only "public.image".
        Assert.Equal(new object[] { "public.image" }, picker.mediaTypes);
        var root = UIApplication.deviceRootViewController;
        root.PresentViewController(picker, true, null);
        Assert.Same(picker, root.presentedViewController);

        bool cancelled = false;
        string mediaType = null;
        Texture2D texture = null;
        picker.DidCancel += (s, e) => cancelled = true;
        picker.DidFinishPickingMediaWithInfo += (s, e) =>
        {
            mediaType = (string)e.info[UIImagePickerController.MediaType];
            texture = ((UIImage)e.info[UIImagePickerController.OriginalImage]).ToTexture2D();
        };
        // The cancel event reaches the handler only on the next Host.Frame.
        Device.CancelImagePicker(picker.Uuid);
        Host.Frame();
        Assert.True(cancelled);

        // One column, red over blue; a texture keeps its rows bottom-up.
        Device.PickImage(picker.Uuid, 1, 2, new byte[] { 255, 0, 0, 255, 0, 0, 255, 255 });
        Host.Frame();
        Assert.Equal("public.image", mediaType);
        // The eight bytes are 1×2 pixels of four bytes each.
        Assert.Equal((1, 2), (texture.width, texture.height));
        Color32[] pixels = texture.GetPixels32();
        Assert.Equal((0, 0, 255), (pixels[0].r, pixels[0].g, pixels[0].b));
        Assert.Equal((255, 0, 0), (pixels[1].r, pixels[1].g, pixels[1].b));
        root.DismissViewController(true, null);
    }

    [Fact]
    public void WebView()
    {
        var web = new UIWebView(new Rect(0, 0, 320, 480));
        var seen = new List<string>();
        web.DidStartLoad += (s, e) => seen.Add("start");
        web.DidFinishLoad += (s, e) => seen.Add("finish " + ((UIWebView)s).request.URL().AbsoluteString());
        web.DidFailLoad += (s, e) => seen.Add("fail " + e.error.Code());
        // Runs a frame after each request so that its load events are recorded before the next
        // step.
        Action<NSURL> load = u => { web.LoadRequest(new NSURLRequest(u)); Host.Frame(); };
        var url = new NSURL("http://localhost/index.html");
        load(url);
        Assert.Equal(new[] { "start", "finish http://localhost/index.html" }, seen);
        Assert.Same(url, web.request.URL());
        Assert.False(web.loading);

        string path = Path.Combine(Path.GetTempPath(), "page_" + Guid.NewGuid() + ".html");
        File.WriteAllText(path, "<p>page</p>");
        var file = new NSURL(new Uri(path).AbsoluteUri);
        seen.Clear();
        load(file);
        // Going back from the file page returns to the localhost page, which leaves one entry
        // ahead in the history.
        web.GoBack();
        Host.Frame();
        load(new NSURL("http://nosuchhost.invalid/"));
        load(new NSURL(new Uri(path + ".gone").AbsoluteUri));
        File.Delete(path);
        // An unresolvable host fails with code -1003 and a missing file with -1100. Each failure
        // still raises a start event first.
        Assert.Equal(new[] { "start", "finish " + file.AbsoluteString(), "start", "finish http://localhost/index.html", "start", "fail -1003", "start", "fail -1100" }, seen);
        // The failed loads leave the history as it was after GoBack: nothing behind and one page
        // ahead.
        Assert.Equal((false, true), (web.canGoBack, web.canGoForward));
        // A page without a title yields an empty string, not null.
        Assert.Equal("", web.StringByEvaluatingJavaScript("document.title"));
    }

    [Fact]
    public void Pickers()
    {
        // Component 0 has three rows and component 1 has two.
        string[][] rows = { new[] { "apple", "pear", "plum" }, new[] { "one", "two" } };
        var picker = new UIPickerView();
        picker.numberOfComponentsInHandler = p => rows.Length;
        picker.numberOfRowsInComponentHandler = (p, component) => rows[component].Length;
        picker.titleForRowHandler = (p, row, component) => rows[component][row];
        UIPickerView.DidSelectRowEventArgs selected = null;
        picker.DidSelectRow += (s, e) => selected = e;
        picker.ReloadAllComponents();

        Assert.Equal((2, 3, 2), (picker.numberOfComponents, picker.NumberOfRowsInComponent(0), picker.NumberOfRowsInComponent(1)));
        Assert.Equal("pear", Device.SelectPickerRow(picker.Uuid, 1, 0));
        // Row 3 is out of range for component 0 (rows 0–2). It returns null and does not replace
        // the earlier selection.
        Assert.Null(Device.SelectPickerRow(picker.Uuid, 3, 0));
        Host.Frame();
        Assert.Equal((1, 0), (selected.row, selected.component));
        // Component 0 keeps row 1 from the device pick.
        picker.SelectRow(1, 1, false);
        Assert.Equal((1, 1), (picker.SelectedRowInComponent(0), picker.SelectedRowInComponent(1)));

        var datePicker = new UIDatePicker { datePickerMode = UIDatePickerMode.Date };
        var date = new DateTime(2024, 5, 17, 9, 30, 0, DateTimeKind.Local);
        datePicker.minimumDate = date.AddDays(-7);
        datePicker.SetDate(date, true);
        // Date mode keeps the time of day, because the full DateTime is compared, including 9:30.
        Assert.Equal((UIDatePickerMode.Date, date, date.AddDays(-7)), (datePicker.datePickerMode, datePicker.date, datePicker.minimumDate));
    }

    [Fact]
    public void Popovers()
    {
        var content = new UIViewController();
        var popover = new UIPopoverController(content);
        popover.SetPopoverContentSize(new Size(200, 100), false);
        int dismissed = 0;
        popover.DidDismiss += (s, e) => dismissed++;
        Assert.Same(content, popover.contentViewController);
        Assert.Equal((200f, 100f), (popover.popoverContentSize.Width, popover.popoverContentSize.Height));

        popover.PresentPopover(new Rect(0, 0, 10, 10), new UIView(new Rect(0, 0, 50, 50)), UIPopoverArrowDirection.Any, true);
        Assert.True(popover.popoverVisible);
        // An outside tap hides the popover at once, but DidDismiss only arrives on the next
        // Host.Frame.
        Assert.True(Device.TapOutsidePopover(popover.Uuid));
        Assert.False(popover.popoverVisible);
        Host.Frame();
        Assert.Equal(1, dismissed);

        // A handler that returns false blocks outside taps, and TapOutsidePopover then reports
        // false.
        popover.shouldDismissHandler = p => false;
        popover.PresentPopover(new Rect(0, 0, 10, 10), new UIView(new Rect(0, 0, 50, 50)), UIPopoverArrowDirection.Any, true);
        Assert.False(Device.TapOutsidePopover(popover.Uuid));
        Assert.True(popover.popoverVisible);
        popover.DismissPopover(true);
        Host.Frame();
        // Dismissing from code does not raise DidDismiss, so the count stays at 1.
        Assert.Equal((false, 1), (popover.popoverVisible, dismissed));
    }

    [Fact]
    public void RefusingShouldStartLoadStopsTheLoad()
    {
        var web = new UIWebView();
        var started = false;
        UIWebViewNavigationType type = UIWebViewNavigationType.LinkClicked;
        web.DidStartLoad += (s, e) => started = true;
        web.shouldStartLoadHandler = (w, request, navigationType) => { type = navigationType; return false; };
        web.LoadRequest(new NSURLRequest(new NSURL("http://localhost/")));
        Host.Frame();
        // A load started by LoadRequest is reported as Other. Refusing it means DidStartLoad is
        // never raised and request stays null.
        Assert.Equal((UIWebViewNavigationType.Other, false), (type, started));
        Assert.Null(web.request);
    }

    [Fact]
    public void RefusingChangeHandlerKeepsTheText()
    {
        var field = new UITextField { text = "abc" };
        field.shouldChangeCharactersInHandler = (f, range, s) => s != "x";
        Assert.True(Device.BeginEditing(field.Uuid));
        // A refused change returns false and leaves the text unchanged, while an accepted one is
        // appended.
        Assert.False(Device.TypeText(field.Uuid, "x"));
        Assert.True(Device.TypeText(field.Uuid, "d"));
        Assert.Equal("abcd", field.text);
    }

    /// <summary>
    /// Checks that an overriding delegate subclass receives the click; index 0 is the "No" cancel
    /// button.
    /// </summary>
    class QuitDelegate : UIAlertViewDelegate
    {
        public int Clicked = -1;
        public override void ClickedButtonAtIndex(UIAlertView alertView, int buttonIndex) { Clicked = buttonIndex; }
    }

    [Fact]
    public void SubclassedAlertDelegateGetsTheClick()
    {
        var quit = new QuitDelegate();
        var alert = new UIAlertView("Quit?", null, null, "No", "Yes") { Delegate = quit };
        alert.Show();
        Assert.True(Device.TapAlertButton(alert.Uuid, 0));
        Host.Frame();
        Assert.Equal(0, quit.Clicked);
    }
}
