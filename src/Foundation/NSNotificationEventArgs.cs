/*
 * Event arguments that carry a delivered NSNotification. The name and user info are fetched from
 * native code on first access and then cached.
 */
using System;
using System.Collections.Generic;

namespace TELREVIK.iOS.Native.Foundation
{
    public class NSNotificationEventArgs : EventArgs
    {
        public readonly NSNotification notification;
		
        private string _name;
		public string name
		{
			get
			{
			    // Only a non-null result is cached, so a null name is fetched again on every
			    // access; userInfo behaves the same way.
			    if(_name == null)
			    {
				    _name = notification.Name();
                }
				return _name;
			}
        }
		
		private Dictionary<object, object> _userInfo;
		public Dictionary<object, object> userInfo
		{
			get
			{
			    if(_userInfo == null)
			    {
				    _userInfo = notification.UserInfo();
                }
				return _userInfo;
			}
        }
        public NSNotificationEventArgs(NSNotification notification)
        {
            this.notification = notification;
        }
    }
}
