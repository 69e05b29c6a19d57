/*
 * Wraps a native UIPickerView and lets managed code supply its data and react to it through plain
 * delegates and one event. Two nested helpers derive from the picker data source and delegate
 * types and forward each native callback to a stored Func or EventHandler. When no handler is
 * stored they return 0, 0f or null. Each public handler property creates its helper on first use,
 * attaches it to the picker if the native dataSource or Delegate is a different object, and then
 * stores the handler. Everything else forwards the Uuid to imported __Internal functions and
 * decodes string results through _ObjectCache or _Serializer.
 */
using System;
using System.Runtime.InteropServices;

using UnityEngine; // NOTE: For Rect

using TELREVIK.Utils;

using TELREVIK.iOS.Native.Internals;
using TELREVIK.iOS.Native.Foundation;

namespace TELREVIK.iOS.Native.UIKit
{
  //NOTE: This class has been auto generated based on <https://developer.apple.com/library/prerelease/ios/documentation/UIKit/Reference/UIPickerView_Class/index.html>
  public class UIPickerView : UIView 
  {
    //NOTE: Event Arguments
    public class DidSelectRowEventArgs : EventArgs
    {
      /// <summary>
      /// Row and component are stored exactly as the native selection callback passed them to
      /// DidSelectRow in the nested delegate.
      /// </summary>
      public readonly int row;
      public readonly int component;
      
      public DidSelectRowEventArgs(int row, int component)
      {
        this.row = row;
        this.component = component;
      }
    }
    
    //NOTE: Events
    
    // NOTE: Private _DataSource/_Delegate implementation
    internal class _UIPickerViewDataSource : UIPickerViewDataSource
    {
      /// <summary>
      /// Handlers called by the nested data source's overrides; this class only reads them, and the
      /// outer picker's properties write them.
      /// </summary>
      internal Func<UIPickerView, int> _NumberOfComponentsInHandler;
      internal Func<UIPickerView, int, int> _NumberOfRowsInComponentHandler;
      
      public _UIPickerViewDataSource() : base()
      {
      }
      
      public override int NumberOfComponentsIn(UIPickerView pickerView)
      {
        // If no handler is set, the picker is told it has zero components, and the same fallback
        // in the next method gives zero rows.
        if(_NumberOfComponentsInHandler != null)
        {
          return _NumberOfComponentsInHandler(pickerView);
        }
        
        return 0;
      }
      
      public override int NumberOfRowsInComponent(UIPickerView pickerView, int component)
      {
        if(_NumberOfRowsInComponentHandler != null)
        {
          return _NumberOfRowsInComponentHandler(pickerView, component);
        }
        
        return 0;
      }
      
      
    }
    
    internal class _UIPickerViewDelegate : UIPickerViewDelegate
    {
      /// <summary>
      /// A multicast event field: the outer DidSelectRow accessors add and remove subscribers, and
      /// one native callback calls them all in order.
      /// </summary>
      internal EventHandler<DidSelectRowEventArgs> _DidSelectRowHandlers;
      internal Func<UIPickerView, int, float> _RowHeightForComponentHandler;
      internal Func<UIPickerView, int, int, string> _TitleForRowHandler;
      internal Func<UIPickerView, int, int, UIView, UIView> _ViewForRowHandler;
      internal Func<UIPickerView, int, float> _WidthForComponentHandler;
      
      public _UIPickerViewDelegate() : base()
      {
      }
      
      public override void DidSelectRow(UIPickerView pickerView, int row, int component)
      {
        if(_DidSelectRowHandlers != null)
        {
          // A fresh DidSelectRowEventArgs is built per callback, and the picker itself is passed
          // as the sender.
          _DidSelectRowHandlers(pickerView, new DidSelectRowEventArgs(row, component));
        }
      }
      
      public override float RowHeightForComponent(UIPickerView pickerView, int component)
      {
        if(_RowHeightForComponentHandler != null)
        {
          return _RowHeightForComponentHandler(pickerView, component);
        }
        
        // With no handler set, 0f is returned as the row height, and WidthForComponent below falls
        // back the same way.
        return 0f;
      }
      
      public override string TitleForRow(UIPickerView pickerView, int row, int component)
      {
        if(_TitleForRowHandler != null)
        {
          return _TitleForRowHandler(pickerView, row, component);
        }
        
        // Null is returned as the title when no handler is set, and ViewForRow likewise returns
        // null.
        return null;
      }
      
      public override UIView ViewForRow(UIPickerView pickerView, int row, int component, UIView view)
      {
        if(_ViewForRowHandler != null)
        {
          // The view passed in is handed straight to the handler, which may return it or build a
          // new one.
          return _ViewForRowHandler(pickerView, row, component, view);
        }
        
        return null;
      }
      
      public override float WidthForComponent(UIPickerView pickerView, int component)
      {
        if(_WidthForComponentHandler != null)
        {
          return _WidthForComponentHandler(pickerView, component);
        }
        
        return 0f;
      }
      
      
    }
    
    /// <summary>
    /// Created on first use by either data source handler setter and reused afterwards, so both
    /// handlers live on the same object.
    /// </summary>
    private _UIPickerViewDataSource _dataSource;
    public Func<UIPickerView, int> numberOfComponentsInHandler {
      get {
        // Before any setter has run there is no helper, so the getter reports null without
        // touching native code.
        if(_dataSource == null) { return null; }
        return _dataSource._NumberOfComponentsInHandler;
      }
      set {
        // The helper is created here, outside the attach check, so later setters find it already
        // there and keep the same instance.
        if(_dataSource == null) { _dataSource = new _UIPickerViewDataSource(); }
        // Reads the native dataSource through its getter, and installs the helper whenever that
        // getter returns a different object, for example after outside code assigned another data
        // source.
        if(dataSource != _dataSource) { dataSource = _dataSource; }
        // The handler is stored after attaching, so native queries that arrive from now on reach
        // it; setting null leaves the helper attached, and it then answers 0.
        _dataSource._NumberOfComponentsInHandler = value;
      }
    }
    
    public Func<UIPickerView, int, int> numberOfRowsInComponentHandler {
      get {
        if(_dataSource == null) { return null; }
        return _dataSource._NumberOfRowsInComponentHandler;
      }
      set {
        if(_dataSource == null) { _dataSource = new _UIPickerViewDataSource(); }
        if(dataSource != _dataSource) { dataSource = _dataSource; }
        _dataSource._NumberOfRowsInComponentHandler = value;
      }
    }
    
    /// <summary>
    /// Shared by the DidSelectRow event and all four delegate handler properties, so a single
    /// native delegate serves them together.
    /// </summary>
    private _UIPickerViewDelegate _Delegate;
    public event EventHandler<DidSelectRowEventArgs> DidSelectRow {
      add {
        if(_Delegate == null) { _Delegate = new _UIPickerViewDelegate(); }
        if(Delegate != _Delegate) { Delegate = _Delegate; }
        // Adding a subscriber makes sure the helper exists and is installed as the native
        // Delegate, following the pattern of the data source setters.
        _Delegate._DidSelectRowHandlers += value;
      }
      remove {
        // Removing a subscriber only detaches it from the helper; the helper stays installed as
        // the native Delegate even when no subscribers are left.
        if(_Delegate != null) { _Delegate._DidSelectRowHandlers -= value; }
      }
    }
    
    public Func<UIPickerView, int, float> rowHeightForComponentHandler {
      get {
        if(_Delegate == null) { return null; }
        return _Delegate._RowHeightForComponentHandler;
      }
      set {
        if(_Delegate == null) { _Delegate = new _UIPickerViewDelegate(); }
        if(Delegate != _Delegate) { Delegate = _Delegate; }
        // Like the other delegate handler setters, it uses the shared helper and reinstalls it if
        // the native Delegate was changed elsewhere.
        _Delegate._RowHeightForComponentHandler = value;
      }
    }
    
    public Func<UIPickerView, int, int, string> titleForRowHandler {
      get {
        if(_Delegate == null) { return null; }
        return _Delegate._TitleForRowHandler;
      }
      set {
        if(_Delegate == null) { _Delegate = new _UIPickerViewDelegate(); }
        if(Delegate != _Delegate) { Delegate = _Delegate; }
        _Delegate._TitleForRowHandler = value;
      }
    }
    
    public Func<UIPickerView, int, int, UIView, UIView> viewForRowHandler {
      get {
        if(_Delegate == null) { return null; }
        return _Delegate._ViewForRowHandler;
      }
      set {
        if(_Delegate == null) { _Delegate = new _UIPickerViewDelegate(); }
        if(Delegate != _Delegate) { Delegate = _Delegate; }
        _Delegate._ViewForRowHandler = value;
      }
    }
    
    public Func<UIPickerView, int, float> widthForComponentHandler {
      get {
        if(_Delegate == null) { return null; }
        return _Delegate._WidthForComponentHandler;
      }
      set {
        if(_Delegate == null) { _Delegate = new _UIPickerViewDelegate(); }
        if(Delegate != _Delegate) { Delegate = _Delegate; }
        _Delegate._WidthForComponentHandler = value;
      }
    }
    
    // NOTE: Native Imports /////////////////////////////////////////////////
    [DllImport("__Internal", EntryPoint = "UP_UIPickerView_get_dataSource")]
    protected extern static string UP_UIPickerView_get_dataSource(string objUuid);
    [DllImport("__Internal", EntryPoint = "UP_UIPickerView_set_dataSource")]
    protected extern static void UP_UIPickerView_set_dataSource(string objUuid, string value);
    [DllImport("__Internal", EntryPoint = "UP_UIPickerView_get_delegate")]
    protected extern static string UP_UIPickerView_get_delegate(string objUuid);
    [DllImport("__Internal", EntryPoint = "UP_UIPickerView_set_delegate")]
    protected extern static void UP_UIPickerView_set_delegate(string objUuid, string value);
    [DllImport("__Internal", EntryPoint = "UP_UIPickerView_get_numberOfComponents")]
    protected extern static int UP_UIPickerView_get_numberOfComponents(string objUuid);
    [DllImport("__Internal", EntryPoint = "UP_UIPickerView_get_showsSelectionIndicator")]
    protected extern static bool UP_UIPickerView_get_showsSelectionIndicator(string objUuid);
    [DllImport("__Internal", EntryPoint = "UP_UIPickerView_set_showsSelectionIndicator")]
    protected extern static void UP_UIPickerView_set_showsSelectionIndicator(string objUuid, bool value);
    [DllImport("__Internal", EntryPoint = "UP_UIPickerView_numberOfRowsInComponent_")]
    protected extern static int UP_UIPickerView_numberOfRowsInComponent_(string objUuid, int component);
    [DllImport("__Internal", EntryPoint = "UP_UIPickerView_reloadAllComponents")]
    protected extern static void UP_UIPickerView_reloadAllComponents(string objUuid);
    [DllImport("__Internal", EntryPoint = "UP_UIPickerView_reloadComponent_")]
    protected extern static void UP_UIPickerView_reloadComponent_(string objUuid, int component);
    [DllImport("__Internal", EntryPoint = "UP_UIPickerView_rowSizeForComponent_")]
    protected extern static string UP_UIPickerView_rowSizeForComponent_(string objUuid, int component);
    [DllImport("__Internal", EntryPoint = "UP_UIPickerView_selectedRowInComponent_")]
    protected extern static int UP_UIPickerView_selectedRowInComponent_(string objUuid, int component);
    [DllImport("__Internal", EntryPoint = "UP_UIPickerView_selectRow_inComponent_animated_")]
    protected extern static void UP_UIPickerView_selectRow_inComponent_animated_(string objUuid, int row, int component, bool animated);
    [DllImport("__Internal", EntryPoint = "UP_UIPickerView_viewForRow_forComponent_")]
    protected extern static string UP_UIPickerView_viewForRow_forComponent_(string objUuid, int row, int component);
    // NOTE: End Native Imports /////////////////////////////////////////////
    static UIPickerView()
    {
      // The condition only reads _CoreInit._initialized, so _CoreInit's static initialization runs
      // before this type's static setup finishes; the branch has no body.
      if (_CoreInit._initialized)
      {
      }
    }

    #region "Constructors"
    public UIPickerView(_IosBaseClass._NewHelper helper) : base(helper)
    {
    }
    
    /// <summary>
    /// Adopts an existing native picker named by the given Uuid.
    /// </summary>
    public UIPickerView(_IosBaseClass._NewHelper helper, string uuid) : base(helper)
    {
      _Init("UIPickerView", uuid);
    }
    
    public UIPickerView() : base(_IosBaseClass._newHelper)
    {
      // Allocates and inits a native UIPickerView; a null or empty Uuid leaves the wrapper unbound
      // with _uuid set to null.
      string objUuid = _IosBaseClass.UP_NSObject_alloc_init("UIPickerView");
      if (objUuid != null && objUuid.Length > 0)
      {
        _Init("UIPickerView", objUuid);
      }
      else
      {
        _uuid = null;
      }
    }
    #endregion
    //NOTE: End constructors
    
    //NOTE: Static Properties
    public static bool ClassExists {
      get {
        // Reports whether the native runtime knows UIPickerView, by checking that its instances
        // respond to init.
        return InstancesRespondToSelector("init");
      }
    }
    
    //NOTE: Instance Properties
    #region "Instance methods and properties"
    // NOTE: id<UIPickerViewDataSource> dataSource
    public virtual UIPickerViewDataSource dataSource {
      get {
        var _UP_obj = UP_UIPickerView_get_dataSource(Uuid);
        // The native getter returns a Uuid, and the object cache maps it to a data source wrapper,
        // which the handler setters compare with _dataSource.
        return _ObjectCache._Create(typeof(UIPickerViewDataSource), _UP_obj) as UIPickerViewDataSource;
      }
      set {
        // Null is sent as the empty string, the convention every object argument in this file
        // follows.
        UP_UIPickerView_set_dataSource(Uuid, value != null ? value.Uuid : "");
      }
    }
    
    // NOTE: id<UIPickerViewDelegate> delegate
    public virtual UIPickerViewDelegate Delegate {
      get {
        var _UP_obj = UP_UIPickerView_get_delegate(Uuid);
        // The native delegate's Uuid is mapped through the object cache, and the handler setters
        // and event add accessor compare the result with _Delegate.
        return _ObjectCache._Create(typeof(UIPickerViewDelegate), _UP_obj) as UIPickerViewDelegate;
      }
      set {
        UP_UIPickerView_set_delegate(Uuid, value != null ? value.Uuid : "");
      }
    }
    
    // NOTE: NSInteger numberOfComponents
    public virtual int numberOfComponents {
      get {
        // Read from the native picker on every call, so it reflects whatever the current data
        // source reported.
        return UP_UIPickerView_get_numberOfComponents(Uuid);
      }
    }
    
    // NOTE: BOOL showsSelectionIndicator
    public virtual bool showsSelectionIndicator {
      get {
        return UP_UIPickerView_get_showsSelectionIndicator(Uuid);
      }
      set {
        UP_UIPickerView_set_showsSelectionIndicator(Uuid, value);
      }
    }
    #endregion
    //NOTE: End Instance Properties
    
    //NOTE: Static Methods
    public static bool InstancesRespondToSelector(string selectorName) {
      return NSObject.UP_NSObject_instancesRespondToSelector("UIPickerView", selectorName);
    }
    
    //NOTE: Instance Methods
    public UIPickerView(Rect frame) : base(_IosBaseClass._newHelper)
    {
      // The frame is serialized to a string, and the shared UIView initializer is called with
      // "UIPickerView" as the class name, so it creates a picker rather than a plain view.
      var uuid = UIView.UP_UIView_alloc_initWithFrame_("UIPickerView", _Serializer._Serialize(frame));
      
      // As in the parameterless constructor, a null or empty Uuid leaves the wrapper unbound.
      if (uuid != null && uuid.Length > 0)
      {
        _Init("UIPickerView", uuid);
      }
      else
      {
        _uuid = null;
      }
    }
    
    public virtual int NumberOfRowsInComponent(int component)
    {
      // The native picker answers from its own state, and with the nested helper attached that
      // state comes from numberOfRowsInComponentHandler.
      return UP_UIPickerView_numberOfRowsInComponent_(Uuid, component);
    }
    
    public virtual void ReloadAllComponents()
    {
      UP_UIPickerView_reloadAllComponents(Uuid);
    }
    
    public virtual void ReloadComponent(int component)
    {
      // Only the given component is refreshed, whereas ReloadAllComponents refreshes every
      // component.
      UP_UIPickerView_reloadComponent_(Uuid, component);
    }
    
    public virtual TELREVIK.Utils.Size RowSize(int component)
    {
      var _UP_result = UP_UIPickerView_rowSizeForComponent_(Uuid, component);
      // The size comes back serialized; the direct cast throws InvalidCastException if the decoded
      // value is not a Size.
      return (Size) _Serializer._Deserialize(_UP_result);
    }
    
    public virtual int SelectedRowInComponent(int component)
    {
      // Returns the native picker's current selection for the component, passing the index through
      // unchanged.
      return UP_UIPickerView_selectedRowInComponent_(Uuid, component);
    }
    
    public virtual void SelectRow(int row, int component, bool animated)
    {
      UP_UIPickerView_selectRow_inComponent_animated_(Uuid, row, component, animated);
    }
    
    public virtual UIView View(int row, int component)
    {
      var _UP_result = UP_UIPickerView_viewForRow_forComponent_(Uuid, row, component);
      // The native call returns the row view's Uuid, which the object cache maps to a UIView
      // wrapper.
      return _ObjectCache._Create(typeof(UIView), _UP_result) as UIView;
    }
    
    //NOTE: End Instance Methods
  } // NOTE: End of UIPickerView
  
} // NOTE: End of TELREVIK.iOS.Native.UIKit
