// The host's part, played as the Unity player on an iPhone would: start the device, run frames,
// and use the library as a game script does.
using System;
using TELREVIK.iOS.Native.Foundation;
using TELREVIK.iOS.Native.UIKit;
using UnityEngine;

iOSDevice.Device.Start();

NSOperationQueue.MainQueue().AddOperation(() => Console.WriteLine("operation block ran"));

UIAlertView alert = new UIAlertView("Save", "Keep your progress?", null, "Cancel", "Save");
alert.ClickedButtonAtIndex += (sender, e) => Console.WriteLine("clicked button " + e.buttonIndex + ": " + alert.ButtonTitleAtIndex(e.buttonIndex));
alert.Show();
MonoBehaviour.RunFrame();

iOSDevice.Device.TapAlertButton(alert.Uuid, 1);
MonoBehaviour.RunFrame();
