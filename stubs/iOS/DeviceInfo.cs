// Stand-in for the iPhone: the current device, what it says of itself, and the orientation, battery
// and proximity changes that the host makes happen, with their UIDevice notifications.
using System;
using TELREVIK.iOS.Native.UIKit;

namespace iOSDevice
{
    public static partial class Device
    {
        static Obj CurrentPhone()
        {
            Obj phone = Singleton("UIDevice");
            if (phone["model"] != null) return phone;
            phone["model"] = phone["localizedModel"] = "iPhone";
            phone["name"] = Environment.MachineName;
            phone["systemName"] = "iOS";
            phone["systemVersion"] = "9.3";
            phone["userInterfaceIdiom"] = ((int)UIUserInterfaceIdiom.Phone).ToString();
            phone["multitaskingSupported"] = "1";
            phone["orientation"] = ((int)UIDeviceOrientation.Portrait).ToString();
            phone["batteryLevel"] = "1";
            phone["batteryState"] = ((int)UIDeviceBatteryState.Full).ToString();
            string vendorId = Guid.NewGuid().ToString().ToUpperInvariant();
            Obj id = Find(Handle("UP_NSUUID_alloc_initWithUUIDString_", new[] { "NSUUID", vendorId }));
            id["UUIDString"] = vendorId;
            phone["identifierForVendor"] = id.Uuid;
            return phone;
        }

        static object UP_UIDevice_currentDevice(Call c) { return CurrentPhone(); }

        /// <summary>Generating orientation notifications nests: each begin wants its end.</summary>
        static object UP_UIDevice_beginGeneratingDeviceOrientationNotifications(Call c)
        {
            c.Self["orientationGenerators"] = (OrientationGenerators(c.Self) + 1).ToString();
            return null;
        }

        static object UP_UIDevice_endGeneratingDeviceOrientationNotifications(Call c)
        {
            c.Self["orientationGenerators"] = Math.Max(0, OrientationGenerators(c.Self) - 1).ToString();
            return null;
        }

        static int OrientationGenerators(Obj phone) { return int.Parse(phone["orientationGenerators"] ?? "0"); }

        static object UP_UIDevice_get_generatesDeviceOrientationNotifications(Call c) { return OrientationGenerators(c.Self) > 0; }

        /// <summary>Sets a property of the current device; on a change, posts the notification when posting is on.</summary>
        static void ChangePhone(string key, string value, bool post, string notification)
        {
            Obj phone = CurrentPhone();
            if (phone[key] == value) return;
            phone[key] = value;
            if (post) PostNotification(notification, Values.Ser(phone));
        }

        /// <summary>The user turns the phone.</summary>
        public static void SetOrientation(UIDeviceOrientation orientation)
        {
            ChangePhone("orientation", ((int)orientation).ToString(), OrientationGenerators(CurrentPhone()) > 0, UIDevice.UIDeviceOrientationDidChangeNotification);
        }

        /// <summary>The battery drains or charges.</summary>
        public static void SetBattery(float level, UIDeviceBatteryState state)
        {
            bool monitoring = CurrentPhone()["batteryMonitoringEnabled"] == "1";
            ChangePhone("batteryLevel", Values.Text(level), monitoring, UIDevice.UIDeviceBatteryLevelDidChangeNotification);
            ChangePhone("batteryState", ((int)state).ToString(), monitoring, UIDevice.UIDeviceBatteryStateDidChangeNotification);
        }

        /// <summary>Something comes near the proximity sensor, or goes away.</summary>
        public static void SetProximity(bool near)
        {
            ChangePhone("proximityState", near ? "1" : "0", CurrentPhone()["proximityMonitoringEnabled"] == "1", UIDevice.UIDeviceProximityStateDidChangeNotification);
        }
    }
}
