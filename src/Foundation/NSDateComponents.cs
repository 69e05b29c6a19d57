/*
 * Exposes the fields of a native NSDateComponents object through one getter and one setter per
 * field, each a single bridge call keyed by this wrapper's Uuid. Integer fields cross as int
 * unchanged. The calendar and time zone go out as uuids, empty for null, and come back as uuids
 * that _ObjectCache turns into wrappers. The date comes back as a double of seconds and is
 * converted to a DateTime. No value is held on the managed side, so every read reflects the native
 * object's current state, and a setter changes that state at once.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using TELREVIK.Core;
using TELREVIK.Utils;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.Foundation
{
	/// <summary>
	/// Adds no managed fields; all state lives in the native object named by the inherited Uuid.
	/// </summary>
	public class NSDateComponents : NSObject
	{
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_calendar")]
		protected static extern string				UP_NSDateComponents_calendar( string objUuid );
		
		/// <summary>
		/// The date crosses the bridge as a double rather than a uuid, so Date() does the
		/// conversion to DateTime here.
		/// </summary>
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_date")]
		protected static extern double				UP_NSDateComponents_date( string objUuid );
		
		/// <summary>
		/// Each integer getter below returns the native int as is, with no range check or
		/// translation on this side.
		/// </summary>
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_day")]
		protected static extern int				UP_NSDateComponents_day( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_era")]
		protected static extern int				UP_NSDateComponents_era( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_hour")]
		protected static extern int				UP_NSDateComponents_hour( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_isLeapMonth")]
		protected static extern bool				UP_NSDateComponents_isLeapMonth( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_minute")]
		protected static extern int				UP_NSDateComponents_minute( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_month")]
		protected static extern int				UP_NSDateComponents_month( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_quarter")]
		protected static extern int				UP_NSDateComponents_quarter( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_second")]
		protected static extern int				UP_NSDateComponents_second( string objUuid );
		
		/// <summary>
		/// The setters return nothing, so the only way to see what the native object stored is to
		/// read it back through the matching getter.
		/// </summary>
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setCalendar_")]
		protected static extern void				UP_NSDateComponents_setCalendar_( string objUuid, string cal );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setDay_")]
		protected static extern void				UP_NSDateComponents_setDay_( string objUuid, int v );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setEra_")]
		protected static extern void				UP_NSDateComponents_setEra_( string objUuid, int v );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setHour_")]
		protected static extern void				UP_NSDateComponents_setHour_( string objUuid, int v );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setLeapMonth_")]
		protected static extern void				UP_NSDateComponents_setLeapMonth_( string objUuid, bool lm );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setMinute_")]
		protected static extern void				UP_NSDateComponents_setMinute_( string objUuid, int v );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setMonth_")]
		protected static extern void				UP_NSDateComponents_setMonth_( string objUuid, int v );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setQuarter_")]
		protected static extern void				UP_NSDateComponents_setQuarter_( string objUuid, int v );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setSecond_")]
		protected static extern void				UP_NSDateComponents_setSecond_( string objUuid, int v );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setTimeZone_")]
		protected static extern void				UP_NSDateComponents_setTimeZone_( string objUuid, string tz );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setWeek_")]
		protected static extern void				UP_NSDateComponents_setWeek_( string objUuid, int v );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setWeekday_")]
		protected static extern void				UP_NSDateComponents_setWeekday_( string objUuid, int v );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setWeekdayOrdinal_")]
		protected static extern void				UP_NSDateComponents_setWeekdayOrdinal_( string objUuid, int v );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setWeekOfMonth_")]
		protected static extern void				UP_NSDateComponents_setWeekOfMonth_( string objUuid, int w );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setWeekOfYear_")]
		protected static extern void				UP_NSDateComponents_setWeekOfYear_( string objUuid, int w );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setYear_")]
		protected static extern void				UP_NSDateComponents_setYear_( string objUuid, int v );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_setYearForWeekOfYear_")]
		protected static extern void				UP_NSDateComponents_setYearForWeekOfYear_( string objUuid, int y );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_timeZone")]
		protected static extern string				UP_NSDateComponents_timeZone( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_week")]
		protected static extern int				UP_NSDateComponents_week( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_weekday")]
		protected static extern int				UP_NSDateComponents_weekday( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_weekdayOrdinal")]
		protected static extern int				UP_NSDateComponents_weekdayOrdinal( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_weekOfMonth")]
		protected static extern int				UP_NSDateComponents_weekOfMonth( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_weekOfYear")]
		protected static extern int				UP_NSDateComponents_weekOfYear( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_year")]
		protected static extern int				UP_NSDateComponents_year( string objUuid );
		
		[DllImport ("__Internal", EntryPoint="UP_NSDateComponents_yearForWeekOfYear")]
		protected static extern int				UP_NSDateComponents_yearForWeekOfYear( string objUuid );
		
		/**
		 * Override to make sure the bridge is loaded
		 */
		static NSDateComponents() 
		{
			// Reading the static field forces _CoreInit's type initialization to run before
			// NSDateComponents is used; the empty branch is sufficient.
			if (_CoreInit._initialized)
			{
			}
		}

		/**
		 * Standard constructor for creating objects deserialized from the bridge
		 */
		public NSDateComponents( _IosBaseClass._NewHelper helper ) : base( helper ) {}
		/// <summary>
		/// Wraps a native object that already exists, such as one returned by another bridge call,
		/// without allocating a new one.
		/// </summary>
		public NSDateComponents( _IosBaseClass._NewHelper helper, string uuid ) : base( helper ) { _Init( "NSDateComponents", uuid ); }
		
		/**
		 * Init instance from the default constructor only
		 */
		public NSDateComponents() : base( _IosBaseClass._newHelper )
		{
			// If alloc/init yields null or an empty uuid, construction still succeeds but leaves
			// _uuid null.
			string uuid = _IosBaseClass.UP_NSObject_alloc_init( "NSDateComponents" );
			if (uuid != null && uuid.Length > 0)
			{
				_Init( "NSDateComponents", uuid );
			}
			else
			{
				_uuid = null;
			}
		}
		
		
		//
		// Class Methods
		//
		
		public static bool ClassExists
		{
			// Uses whether native NSDateComponents instances respond to "init" as the test for the
			// class being available.
			get { return InstancesRespondToSelector("init"); }
		}
		
		
		//
		// Static Methods
		//
		
		public static bool InstancesRespondToSelector( string selectorName )
		{
			// The class name is fixed to "NSDateComponents", so the answer concerns that native
			// class whatever selector is asked.
			return NSObject.UP_NSObject_instancesRespondToSelector( "NSDateComponents", selectorName );
		}
		
		
		//
		// Instance Methods
		//
		
		
		public virtual NSCalendar Calendar(  )
		{
			// _ObjectCache._Create maps the returned uuid to an NSCalendar wrapper; the as cast
			// gives null if the result is some other type.
			string retVal = UP_NSDateComponents_calendar( Uuid );
			return _ObjectCache._Create( typeof(NSCalendar), retVal ) as NSCalendar;
		}
		
		
		/// <summary>
		/// A value outside the range a DateTime can hold makes AddSeconds throw
		/// ArgumentOutOfRangeException, so a very large or very negative native result does not
		/// come back quietly.
		/// </summary>
		public virtual DateTime Date(  )
		{
			// The native side returns seconds since the Unix epoch, which are added to 1970-01-01
			// and then turned into local time. For example, 86400 becomes 1970-01-02 00:00 before
			// that conversion. The base DateTime has an unspecified kind, so ToLocalTime treats it
			// as UTC, and the result depends on the device's time zone setting.
			return new DateTime(1970, 1, 1).AddSeconds(UP_NSDateComponents_date( Uuid )).ToLocalTime();
		}
		
		
		/// <summary>
		/// Returns whatever int the native object holds for the day, with no conversion.
		/// </summary>
		public virtual int Day(  )
		{
			return(UP_NSDateComponents_day( Uuid ));
		}
		
		
		public virtual int Era(  )
		{
			return(UP_NSDateComponents_era( Uuid ));
		}
		
		
		public virtual int Hour(  )
		{
			return(UP_NSDateComponents_hour( Uuid ));
		}
		
		
		/// <summary>
		/// The leap-month flag is read directly from the native object and pairs with SetLeapMonth.
		/// </summary>
		public virtual bool IsLeapMonth(  )
		{
			return(UP_NSDateComponents_isLeapMonth( Uuid ));
		}
		
		
		public virtual int Minute(  )
		{
			return(UP_NSDateComponents_minute( Uuid ));
		}
		
		
		public virtual int Month(  )
		{
			return(UP_NSDateComponents_month( Uuid ));
		}
		
		
		public virtual int Quarter(  )
		{
			return(UP_NSDateComponents_quarter( Uuid ));
		}
		
		
		public virtual int Second(  )
		{
			return(UP_NSDateComponents_second( Uuid ));
		}
		
		
		/// <summary>
		/// A null calendar is sent as an empty uuid rather than rejected here.
		/// </summary>
		public virtual void SetCalendar( NSCalendar cal )
		{
			UP_NSDateComponents_setCalendar_( Uuid, (cal != null ? cal.Uuid : "") );
		}
		
		
		/// <summary>
		/// Values pass through unchecked, so SetDay(40) sends 40 to the native object; this wrapper
		/// does no normalisation.
		/// </summary>
		public virtual void SetDay( int v )
		{
			UP_NSDateComponents_setDay_( Uuid, v );
		}
		
		
		public virtual void SetEra( int v )
		{
			UP_NSDateComponents_setEra_( Uuid, v );
		}
		
		
		public virtual void SetHour( int v )
		{
			UP_NSDateComponents_setHour_( Uuid, v );
		}
		
		
		/// <summary>
		/// The bool goes straight to the native setter; IsLeapMonth reads it back.
		/// </summary>
		public virtual void SetLeapMonth( bool lm )
		{
			UP_NSDateComponents_setLeapMonth_( Uuid, lm );
		}
		
		
		public virtual void SetMinute( int v )
		{
			UP_NSDateComponents_setMinute_( Uuid, v );
		}
		
		
		public virtual void SetMonth( int v )
		{
			UP_NSDateComponents_setMonth_( Uuid, v );
		}
		
		
		public virtual void SetQuarter( int v )
		{
			UP_NSDateComponents_setQuarter_( Uuid, v );
		}
		
		
		public virtual void SetSecond( int v )
		{
			UP_NSDateComponents_setSecond_( Uuid, v );
		}
		
		
		/// <summary>
		/// A null time zone is sent as an empty uuid, mirroring SetCalendar.
		/// </summary>
		public virtual void SetTimeZone( NSTimeZone tz )
		{
			UP_NSDateComponents_setTimeZone_( Uuid, (tz != null ? tz.Uuid : "") );
		}
		
		
		/// <summary>
		/// Pairs with Week(); like the other setters it makes one bridge call and keeps nothing
		/// locally.
		/// </summary>
		public virtual void SetWeek( int v )
		{
			UP_NSDateComponents_setWeek_( Uuid, v );
		}
		
		
		public virtual void SetWeekday( int v )
		{
			UP_NSDateComponents_setWeekday_( Uuid, v );
		}
		
		
		public virtual void SetWeekdayOrdinal( int v )
		{
			UP_NSDateComponents_setWeekdayOrdinal_( Uuid, v );
		}
		
		
		/// <summary>
		/// The week-of-month and week-of-year setters each write their own native field and are
		/// read back by their matching getters.
		/// </summary>
		public virtual void SetWeekOfMonth( int w )
		{
			UP_NSDateComponents_setWeekOfMonth_( Uuid, w );
		}
		
		
		public virtual void SetWeekOfYear( int w )
		{
			UP_NSDateComponents_setWeekOfYear_( Uuid, w );
		}
		
		
		public virtual void SetYear( int v )
		{
			UP_NSDateComponents_setYear_( Uuid, v );
		}
		
		
		/// <summary>
		/// Sets the native year-for-week-of-year field, read back by YearForWeekOfYear(), through
		/// one bridge call.
		/// </summary>
		public virtual void SetYearForWeekOfYear( int y )
		{
			UP_NSDateComponents_setYearForWeekOfYear_( Uuid, y );
		}
		
		
		/// <summary>
		/// Like Calendar(), the returned uuid is mapped by _ObjectCache, and the as cast gives null
		/// for any other type.
		/// </summary>
		public virtual NSTimeZone TimeZone(  )
		{
			string retVal = UP_NSDateComponents_timeZone( Uuid );
			return _ObjectCache._Create( typeof(NSTimeZone), retVal ) as NSTimeZone;
		}
		
		
		public virtual int Week(  )
		{
			return(UP_NSDateComponents_week( Uuid ));
		}
		
		
		public virtual int Weekday(  )
		{
			return(UP_NSDateComponents_weekday( Uuid ));
		}
		
		
		public virtual int WeekdayOrdinal(  )
		{
			return(UP_NSDateComponents_weekdayOrdinal( Uuid ));
		}
		
		
		public virtual int WeekOfMonth(  )
		{
			return(UP_NSDateComponents_weekOfMonth( Uuid ));
		}
		
		
		public virtual int WeekOfYear(  )
		{
			return(UP_NSDateComponents_weekOfYear( Uuid ));
		}
		
		
		public virtual int Year(  )
		{
			return(UP_NSDateComponents_year( Uuid ));
		}
		
		
		/// <summary>
		/// Like every integer getter here, this is one bridge call per read, so repeated reads
		/// repeat the call.
		/// </summary>
		public virtual int YearForWeekOfYear(  )
		{
			return(UP_NSDateComponents_yearForWeekOfYear( Uuid ));
		}
	} // NSDateComponents
} // TELREVIK.iOS.Native.Foundation
