// Stand-in for the iPhone: the notification center, a list of observers keyed by name and sender.
using System.Collections.Generic;
using System.Linq;

namespace iOSDevice
{
    public static partial class Device
    {
        sealed class Observer
        {
            public string Token, Name, Sender, Block;
        }

        static readonly List<Observer> observers = new List<Observer>();

        static object UP_NSNotificationCenter_addObserverForName_object_queue_usingBlock_(Call c)
        {
            Obj token = New("NSObject");
            observers.Add(new Observer { Token = token.Uuid, Name = c[1], Sender = SenderUuid(c[2]), Block = c[4] });
            return Values.Ser(token);
        }

        /// <summary>The uuid in a serialized object, also for one the device does not hold.</summary>
        static string SenderUuid(string json)
        {
            Dictionary<string, object> set = TELREVIK.Utils.Json.Deserialize(json ?? "") as Dictionary<string, object>;
            return set != null && (string)set["type"] != "null" ? set["value"] as string : null;
        }

        static object UP_NSNotificationCenter_removeObserver_(Call c)
        {
            string token = SenderUuid(c[1]);
            observers.RemoveAll(o => o.Token == token);
            return null;
        }

        static object UP_NSNotificationCenter_postNotification_(Call c)
        {
            Obj note = c.Obj(1);
            if (note != null) Deliver(note);
            return null;
        }

        static object UP_NSNotificationCenter_postNotificationName_object_(Call c)
        {
            return PostNotification(c[1], c[2], Values.Null);
        }

        static object UP_NSNotificationCenter_postNotificationName_object_userInfo_(Call c)
        {
            return PostNotification(c[1], c[2], c[3]);
        }

        /// <summary>
        /// Posts a notification, as iOS or another object would: the sender and the userInfo are
        /// serialized values. Each observer whose name and sender match (null matches any) gets
        /// {"note":uuid}. Returns the notification.
        /// </summary>
        public static Obj PostNotification(string name, string senderJson = null, string userInfoJson = null)
        {
            Obj note = New("NSNotification");
            note["name"] = name;
            note["object"] = senderJson ?? Values.Null;
            note["userInfo"] = userInfoJson ?? Values.Null;
            Deliver(note);
            return note;
        }

        static void Deliver(Obj note)
        {
            string sender = SenderUuid(note["object"]);
            foreach (Observer o in observers.ToList())
                if ((o.Name == null || o.Name == note["name"]) && (o.Sender == null || o.Sender == sender) && observers.Contains(o))
                    Callback(o.Block, "{\"note\":\"" + note.Uuid + "\"}");
        }
    }
}
