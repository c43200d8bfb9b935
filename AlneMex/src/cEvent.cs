/*
 * Holds one calendar appointment in a flat form that can move between a DataRow and a Google
 * Calendar Event, and reconciles two collections of such appointments. cEvent copies itself to and
 * from DataRows and other cEvents by reflection, matching public property names to column or
 * property names. It maps to a Google event by writing the summary, description, times and
 * location directly and packing the linking ids into extended properties under "AlneMex::" keys.
 * cEventCollection wraps a list with lookups by local id and by Google entry id. Its
 * SyncWithGoogleCollection walks a Google-side collection against the local one and marks events
 * on either side with an eEventState that callers act on afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Data;
using System.Reflection;
using PSLib;
using Google.Apis.Calendar.v3.Data;

namespace AlneMex {
    /// <summary>
    /// The action a caller must take for an event once SyncWithGoogleCollection has run; the
    /// constructor sets None, and an event stays None when both sides match.
    /// </summary>
    public enum eEventState {
        None,
        CreateNeeded,
        UpdatedNeeded,
        DeleteNeeded
    }

    /// <summary>
    /// Public property names double as DataRow column names in ReadFromDataRow and WriteToDataRow,
    /// so renaming a property changes which column it binds to.
    /// </summary>
    public class cEvent {
        //
        // public properties
        //
        public long id { get; set; }
        /// <summary>
        /// Travels to Google under the AlneMex::outlook_entry_id extended property and is read back
        /// from there.
        /// </summary>
        public string outlook_entry_id { get; set; }
        /// <summary>
        /// Stays empty until the event has been read from or created in Google; the sync treats an
        /// empty value as never linked to Google.
        /// </summary>
        public string google_entry_id { get; set; }

        /// <summary>
        /// When true, start and finish are sent to Google as date-only strings, so only their date
        /// parts matter.
        /// </summary>
        public bool allday { get; set; }
        public DateTime start { get; set; }
        public DateTime finish { get; set; }
        public string description { get; set; }
        public string notes { get; set; }
        /// <summary>
        /// Conflicts in SyncWithGoogleCollection go to the side with the later value, so the
        /// 1900-01-01 default loses to any real Google timestamp.
        /// </summary>
        public DateTime updatedon { get; set; }

        /// <summary>
        /// Written by SyncWithGoogleCollection and copied along by CopyFrom like any other
        /// property.
        /// </summary>
        public eEventState EventState { get; set; }

        // auto description
        public bool autodescription { get; set; }
        public string patientname { get; set; }
        /// <summary>
        /// Nullable ids go to Google as an empty string when null and are read back through
        /// cDBFuncs.ToNullableLong.
        /// </summary>
        public long? per_id { get; set; }
        public long? staff_id { get; set; }
        public long? apptype_id { get; set; }
        public long? appstatus_id { get; set; }
        public long? clinic_id { get; set; }
        public long? room_id { get; set; }
        public long? sess_id { get; set; }
        
        public string location { get; set; }

        /// <summary>
        /// Holds the Google Event this record was read from or last sent as; UpdateGoogleEvent
        /// writes into it in place. CopyFrom copies the reference, so copies share one Event
        /// object.
        /// </summary>
        public Event GEventEntry { get; set; }

        //
        // constructors
        //
        public cEvent() {
            // An id of -1 marks an event with no local id, and the sync treats a Google event with
            // id <= 0 as one to create locally.
            id = -1;
            start = new DateTime(1900,1,1);
            finish = new DateTime(1900,1,1);
            updatedon = new DateTime(1900,1,1);
            EventState = eEventState.None;

            // initialise all string values to emptystring
            foreach ( PropertyInfo P in this.GetType().GetProperties() ) {
                // Every public string and bool property is covered by reflection, so new ones
                // start as empty string or false without editing this constructor; the == tests in
                // InSyncWith and the empty-string checks in the sync then compare against values
                // that are not null.
                if ( P.PropertyType == typeof(string) )
                    P.SetValue(this, string.Empty, null);
                if ( P.PropertyType == typeof(bool) )
                    P.SetValue(this, false, null);
            }
        }
        /// <summary>
        /// The default constructor runs first, then every property is overwritten from the source,
        /// including id, EventState and the GEventEntry reference.
        /// </summary>
        public cEvent( cEvent CopyFromEvent ) : this() {
            CopyFrom( CopyFromEvent );
        }

        //
        // compare
        //
        public bool InSyncWith( cEvent Event ) {
            // Nullable ids compare equal when both are null. updatedon, EventState and GEventEntry
            // are not compared, so two events that differ only in those count as in sync.
            return 
                this.id == Event.id &&
                this.outlook_entry_id == Event.outlook_entry_id &&
                this.google_entry_id == Event.google_entry_id &&
                this.start == Event.start &&
                this.finish == Event.finish &&
                this.allday == Event.allday &&
                this.description == Event.description &&
                this.notes == Event.notes &&
                this.autodescription == Event.autodescription &&
                this.patientname == Event.patientname &&
                this.per_id == Event.per_id &&
                this.staff_id == Event.staff_id &&
                this.apptype_id == Event.apptype_id &&
                this.appstatus_id == Event.appstatus_id &&
                this.clinic_id == Event.clinic_id &&
                this.room_id == Event.room_id &&
                this.sess_id == Event.sess_id &&
                this.location == Event.location
                ;
        }
        //
        // copy from
        //
        public void CopyFrom( cEvent FromEvent ) {
            // Copies each public property whose name also exists on the source's runtime type; for
            // two plain cEvents that is every property, id and EventState included, which the sync
            // works around by saving and restoring id.
            foreach ( PropertyInfo P in this.GetType().GetProperties() ) {
                PropertyInfo FromP = FromEvent.GetType().GetProperty(P.Name);
                if ( FromP != null ) 
                    P.SetValue( this, FromP.GetValue(FromEvent,null), null);
            }
        }

        //
        // description function
        //
        public override string ToString() {
            // A timed event within one day gives the short date, a space, the start time, "-", the
            // finish time, ": " and the description, e.g. "<date> 09:00-09:30: Checkup"; an
            // all-day event on one day gives the date, " All Day: " and the description.
            string S = "";
            S += start.ToShortDateString();
            if ( !allday ) S += " " +  start.ToShortTimeString();
            // When the event spans more than one date, the finish date is appended after the
            // start.
            if ( start.Date != finish.Date ) {
                S += "-" + finish.Date.ToShortDateString();
                if ( !allday )
                    S += finish.ToShortTimeString();
                else
                    S += " All Day";
            }
            if ( !allday )
                S += "-" + finish.ToShortTimeString();
            else
                S += " All Day";

            S += ": " + description;

            return S;
        }

        //
        // read from a datarow
        //
        public void ReadFromDataRow( DataRow row ) {
            // Only properties that have a same-named column in the row's table are touched.
            DataTable tab = row.Table;

            foreach ( PropertyInfo P in this.GetType().GetProperties() ) {
                if ( tab.Columns.Contains(P.Name) ) {
                    // DBNull cells are skipped, so the property keeps its current value, which for
                    // a new object is the constructor default.
                    if ( row[P.Name] != DBNull.Value ) {
                        object V = row[P.Name];
                        if ( V is DBNull ) {
                            // initialise to null (for string or bool)
                            if ( P.PropertyType == typeof(string) )
                                V = string.Empty;
                            else if ( P.PropertyType == typeof(bool) )
                                V = false;
                            else 
                                V = null;
                        }

                        P.SetValue(this, V, null);
                    }
                }
            }

        }

        //
        // write to a datarow
        //
        public void WriteToDataRow( DataRow row ) {
            // Only properties with a matching column are written; columns with no matching
            // property are left as they are.
            DataTable tab = row.Table;
            foreach ( PropertyInfo P in this.GetType().GetProperties() ) {
                if ( tab.Columns.Contains(P.Name) ) {
                    object V = P.GetValue(this,null);
                    // Null values, such as an unset nullable id, are written as DBNull.Value.
                    if ( V == null )
                        V = DBNull.Value;
                    row[P.Name] = V;
                }
            }

        }

        //
        // read from a google event
        // 
        public void ReadFromGoogleEvent( object aEventEntry ) {

            // The parameter is typed as object but is cast to a Google Event; the event is kept in
            // GEventEntry so a later UpdateGoogleEvent can write back into it.
            var GoogleEventEntry = aEventEntry as Google.Apis.Calendar.v3.Data.Event;
            this.GEventEntry = GoogleEventEntry;
            this.google_entry_id = GoogleEventEntry.Id;
            // Google's Summary, the title, maps to description, and Google's Description, the
            // body, maps to notes; WriteToGoogleEventEntry uses the same crossover.
            this.description = cDBFuncs.ToString(GoogleEventEntry.Summary);
            this.notes = cDBFuncs.ToString(GoogleEventEntry.Description);
            // A timed Google event has Start.DateTime set, while an all-day one carries only
            // Start.Date as a yyyy-MM-dd string. Google's all-day End.Date is exclusive, so a
            // one-day event reads back with finish on the following day.
            if ( GoogleEventEntry.Start.DateTime != null ) {
                allday = false;
                start = GoogleEventEntry.Start.DateTime.Value;
                finish = GoogleEventEntry.End.DateTime.Value;
            } else {
                allday = true;
                start = cDateTime.FromUniDateString( GoogleEventEntry.Start.Date );
                finish = cDateTime.FromUniDateString( GoogleEventEntry.End.Date );
            }

            this.location = cDBFuncs.ToString(GoogleEventEntry.Location);

            // Taken from Google's last-modified time; the sync compares it against the local
            // updatedon to decide which side wins.
            this.updatedon = GoogleEventEntry.Updated.Value;

            // A missing key makes FindExtendedProp return null, and the cDBFuncs converters in the
            // helpers turn that into each field's type.
            id = GetExtendedPropAsLong( GoogleEventEntry, "AlneMex::id" );
            outlook_entry_id = GetExtendedProp( GoogleEventEntry, "AlneMex::outlook_entry_id" );
            autodescription = GetExtendedPropAsBool( GoogleEventEntry, "AlneMex::autodescription" );
            patientname = GetExtendedProp( GoogleEventEntry, "AlneMex::patientname" );
            per_id = GetExtendedPropAsNLong( GoogleEventEntry, "AlneMex::per_id" );
            staff_id = GetExtendedPropAsNLong( GoogleEventEntry, "AlneMex::staff_id" );
            apptype_id = GetExtendedPropAsNLong( GoogleEventEntry, "AlneMex::apptype_id" );
            appstatus_id = GetExtendedPropAsNLong( GoogleEventEntry, "AlneMex::appstatus_id" );
            clinic_id = GetExtendedPropAsNLong( GoogleEventEntry, "AlneMex::clinic_id" );
            room_id = GetExtendedPropAsNLong( GoogleEventEntry, "AlneMex::room_id" );
            sess_id = GetExtendedPropAsNLong( GoogleEventEntry, "AlneMex::sess_id" );
        }

        //
        // write to a google event
        //
        public void WriteToGoogleEventEntry( object aEventEntry ) {

            // Writes into the given Event in place. Start and End are replaced with new
            // EventDateTime objects, so switching between timed and all-day leaves no Date or
            // DateTime behind from the other form.
            var GoogleEventEntry = aEventEntry as Google.Apis.Calendar.v3.Data.Event;

            GoogleEventEntry.Summary = this.description; 
            GoogleEventEntry.Description = this.notes;

            if ( this.allday ) {
                // all day
                var ST = new EventDateTime();
                // The custom pattern gives the yyyy-MM-dd form that Google expects for all-day
                // dates.
                ST.Date = string.Format("{0:yyyy-MM-dd}",start);
                GoogleEventEntry.Start = ST;
                var EN = new EventDateTime();
                EN.Date = string.Format("{0:yyyy-MM-dd}",finish);
                GoogleEventEntry.End = EN;
            } else {
                // just time
                var ST = new EventDateTime();
                ST.DateTime = this.start;
                GoogleEventEntry.Start = ST;
                var EN = new EventDateTime();
                EN.DateTime = this.finish;
                GoogleEventEntry.End = EN;
            }

            GoogleEventEntry.Location = this.location;

            // pack all linking information into ExtendedProperties
            SetExtendedProp(GoogleEventEntry, "AlneMex::id", id.ToString() );
            // Every key is written to both the shared and the private maps, and null ids go out as
            // empty strings, so ReadFromGoogleEvent can recover each linking field. FindEvents
            // filters on the private map.
            SetExtendedProp(GoogleEventEntry, "AlneMex::outlook_entry_id", outlook_entry_id );
            SetExtendedPropAsBool(GoogleEventEntry, "AlneMex::autodescription", autodescription);
            SetExtendedProp(GoogleEventEntry, "AlneMex::patientname", patientname);
            SetExtendedPropAsNLong(GoogleEventEntry, "AlneMex::per_id", per_id);
            SetExtendedPropAsNLong(GoogleEventEntry, "AlneMex::staff_id", staff_id);
            SetExtendedPropAsNLong(GoogleEventEntry, "AlneMex::apptype_id", apptype_id);
            SetExtendedPropAsNLong(GoogleEventEntry, "AlneMex::appstatus_id", appstatus_id);
            SetExtendedPropAsNLong(GoogleEventEntry, "AlneMex::clinic_id", clinic_id);
            SetExtendedPropAsNLong(GoogleEventEntry, "AlneMex::room_id", room_id);
            SetExtendedPropAsNLong(GoogleEventEntry, "AlneMex::sess_id", sess_id);

        }

        /// <summary>
        /// These getters look the key up with FindExtendedProp and convert the string, which is
        /// null when the key is absent, through cDBFuncs.
        /// </summary>
        private string GetExtendedProp( Event event_entry, string name ) {
            return cDBFuncs.ToString(FindExtendedProp( event_entry, name ));
        }
        private long GetExtendedPropAsLong( Event event_entry, string name ) {
            return cDBFuncs.ToLong(FindExtendedProp( event_entry, name ));
        }
        private long? GetExtendedPropAsNLong( Event event_entry, string name ) {
            return cDBFuncs.ToNullableLong(FindExtendedProp( event_entry, name ));
        }
        private bool GetExtendedPropAsBool( Event event_entry, string name ) {
            return cDBFuncs.ToBool(FindExtendedProp( event_entry, name ));
        }
        /// <summary>
        /// Creates both maps on an event that has none, then sets the key in each of Shared and
        /// Private that exists; a map that is null on an existing ExtendedProperties stays null and
        /// is skipped.
        /// </summary>
        private void SetExtendedProp( Event event_entry, string name, string value ) {
            if (event_entry.ExtendedProperties == null) {
              event_entry.ExtendedProperties = new Event.ExtendedPropertiesData();
              event_entry.ExtendedProperties.Shared = new Dictionary<string, string>();
              event_entry.ExtendedProperties.Private = new Dictionary<string, string>();
            }
            if (event_entry.ExtendedProperties.Shared != null ) {
              bool t = false;
              foreach (KeyValuePair<string, string> pair in event_entry.ExtendedProperties.Shared) {
                string k = pair.Key;  
                string v = pair.Value; 

                // The loop only finds out whether the key exists: if it does, the indexer replaces
                // the value; if not, Add inserts it after the loop.
                if ( k == name)
                {
                  event_entry.ExtendedProperties.Shared[name] = value;
                  t = true;
                  break;
                }
              }
              if (t == false) {
                event_entry.ExtendedProperties.Shared.Add(name, value);
              }
            }
            if (event_entry.ExtendedProperties.Private != null ) {

              bool f = false;
              foreach (KeyValuePair<string, string> pair in event_entry.ExtendedProperties.Private) {
                string k = pair.Key;  
                string v = pair.Value; 

                if ( k == name)
                {
                  event_entry.ExtendedProperties.Private[name] = value;
                  f = true;
                  break;
                }
              }
              if (f == false)
              {
                event_entry.ExtendedProperties.Private.Add(name, value);
              }
            }


        }
        private void SetExtendedPropAsBool( Event event_entry, string name, bool value ) {
                // Stored as "True" or "False".
                SetExtendedProp( event_entry, name, value.ToString() );
        }
        private void SetExtendedPropAsNLong( Event event_entry, string name, long? value ) {
                // A null id is stored as an empty string rather than left out, so an earlier value
                // under the same key is overwritten.
                SetExtendedProp( event_entry, name, value == null ? "" : value.Value.ToString() );
        }

        /// <summary>
        /// Searches Shared first, then Private, and returns null when neither has the key. Like
        /// SetExtendedProp, it creates empty maps on an event that has none, so reading changes the
        /// Event object.
        /// </summary>
        private string FindExtendedProp( Event event_entry, string name ) {
            if (event_entry.ExtendedProperties == null) {
              event_entry.ExtendedProperties = new Event.ExtendedPropertiesData();
              event_entry.ExtendedProperties.Shared = new Dictionary<string, string>();
              event_entry.ExtendedProperties.Private = new Dictionary<string, string>();
            }
            
            if (event_entry.ExtendedProperties.Shared != null ) {
              foreach (KeyValuePair<string, string> pair in event_entry.ExtendedProperties.Shared) 
              {
                string k = pair.Key;  
                string v = pair.Value; 
  
                if ( k == name) { 
                  return v;
                }
              }
            }

            if (event_entry.ExtendedProperties.Private != null ) 
            {
              foreach (KeyValuePair<string, string> pair in event_entry.ExtendedProperties.Private) 
              {
                string k = pair.Key;  
                string v = pair.Value; 
  
                if ( k == name ) 
                {
                  return v;
                }
              }
            }

            return null;

        }
    }

    //
    // collection of events
    //
    public class cEventCollection : System.Collections.IEnumerable {
        /// <summary>
        /// Keeps insertion order; the indexer and RemoveAt address this list directly.
        /// </summary>
        private List<cEvent> m_lst = new List<cEvent>();

        public void Add( cEvent Ev ) {
            m_lst.Add( Ev );
        }
        public void Clear() {
            m_lst.Clear();
        }
        public void Remove( cEvent Ev ) {
            m_lst.Remove( Ev );
        }
        public void RemoveAt( int idx ) {
            m_lst.RemoveAt( idx );
        }

        public int Count {
            get {
                return m_lst.Count;
            }
        }

        public cEvent this[int index] {
            get {
                return m_lst[index];
            }
            set {
                m_lst[index] = value;
            }
        }
        /// <summary>
        /// Only the non-generic IEnumerable is implemented, so foreach over the collection casts
        /// each item to the loop variable's type.
        /// </summary>
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return m_lst.GetEnumerator();
        }

        //
        // find events
        //
        public cEvent FindFromID( long id ) {
            // A linear scan that returns the first match. Every unsaved event has id -1, so a
            // lookup for -1 cannot tell them apart.
            foreach ( cEvent E in m_lst ) {
                if ( E.id == id )
                    return E;
            }
            return null;
        }
        public cEvent FindFromGoogleEntryID (string google_id ) {
            // Because an empty id returns null, local events that were never linked to Google,
            // whose google_entry_id is empty, are never matched.
            if ( google_id == "" ) 
                return null;
            foreach ( cEvent E in m_lst ) {
                if ( E.google_entry_id == google_id )
                    return E;
            }
            return null;
        }

        //
        // delegate used to check if events are equal
        //
        public delegate bool del_CompareEvents( cEvent ev1, cEvent ev2);
        /// <summary>
        /// Multicast: when several handlers are attached, invoking the delegate returns only the
        /// last handler's result.
        /// </summary>
        private del_CompareEvents m_fnCompareEvents = null;
        public event del_CompareEvents OnCompareEvents {
            add {
                 m_fnCompareEvents += value;
            }
            remove {
                 m_fnCompareEvents -= value;
            }
        }

        //
        // synchronise with google events
        //
        public void SyncWithGoogleCollection(cEventCollection GoogleEvents) {

            // look for events that are in from the external source - but not in the local store
            // or events that are older versions of those in the external source
            foreach ( cEvent GEvent in GoogleEvents ) {
                // First pass: each Google event is matched to a local one by Google entry id.
                cEvent LEvent = this.FindFromGoogleEntryID( GEvent.google_entry_id );
                // With no local match, a Google event with id <= 0 has never been stored locally
                // and is copied in as CreateNeeded. One with a positive id was stored before but
                // has no local counterpart, so the Google copy is marked DeleteNeeded.
                if ( LEvent == null ) {
                    // if the google entry is not in local store, and the id is 0 then we need to create it here
                    if ( GEvent.id <= 0 ) {
                        // The copy takes every property, including google_entry_id and the
                        // GEventEntry reference, so the new local event stays linked.
                        LEvent = new cEvent( GEvent );
                        LEvent.EventState = eEventState.CreateNeeded;
                        this.Add( LEvent );
                    } else {
                        GEvent.EventState = eEventState.DeleteNeeded;
                    }
                } else {
                    // are they really in sync ?
                    bool bInSync = false;
                    // A handler attached through OnCompareEvents replaces InSyncWith entirely.
                    if ( m_fnCompareEvents != null )
                        bInSync = m_fnCompareEvents( LEvent, GEvent );
                    else
                        bInSync = LEvent.InSyncWith( GEvent );
                    if ( !bInSync ) {
                        // a local event found that is not in sync with an event from Google
                        // which change is first (ie one is older than the other)
                        if ( GEvent.updatedon > LEvent.updatedon ) {
                            // Google is newer, e.g. Google updatedon 11:00 and local 10:00: the
                            // local event takes all of Google's values but keeps its own id, then
                            // is marked for a local update. Equal timestamps fall through to the
                            // else branch, so the local version wins a tie.
                            long save_id = LEvent.id;
                            LEvent.CopyFrom( GEvent );
                            LEvent.id = save_id;
                            LEvent.EventState = eEventState.UpdatedNeeded;
                        } else {
                            // Local is newer or equal: the Google-side record takes every local
                            // value, including the local id, and is then marked for an update in
                            // Google.
                            GEvent.CopyFrom( LEvent );
                            GEvent.EventState = eEventState.UpdatedNeeded;
                        }
                    }
                }
            }
            // look for events that are in the local store - but not in the external source
            foreach ( cEvent LEvent in m_lst ) {
                // if already flagged to create or update, just skip
                if ( LEvent.EventState != eEventState.None )
                    continue;
                // look for a local event that might be mapped to the google event
                cEvent GEvent = GoogleEvents.FindFromID( LEvent.id );
                // Second pass: local events still at None are looked up in the Google set by local
                // id, and events flagged in the first pass are skipped. With no match, an event
                // that has no Google entry id, e.g. id 42 with an empty google_entry_id, is copied
                // into GoogleEvents as CreateNeeded; one that had been linked is marked
                // DeleteNeeded locally.
                if ( GEvent == null ) {
                    // if not found - if there is no corresponding google entry, 
                    // we need to flag it locally that it needs to be created externally, otherwise
                    // we need to flag it to be deleted 
                    if ( LEvent.google_entry_id == "" ) {
                        // The loop walks the local list, so adding to GoogleEvents here does not
                        // disturb it.
                        GEvent = new cEvent( LEvent );
                        GEvent.EventState = eEventState.CreateNeeded;
                        GoogleEvents.Add( GEvent );
                    } else {
                        LEvent.EventState = eEventState.DeleteNeeded;
                    }
                }
            }
        }

    }
}
