/*
 * Wraps a Google Calendar connection for one user. Connect authorises through OAuth, reads the
 * user's name and email, loads the calendar list and selects the first calendar, and the event
 * calls then act on the selected calendar. FindEvents pages through that calendar's events and
 * turns each into a cEvent. The create, update and delete methods send one cEvent to Google and
 * keep its GEventEntry and google_entry_id in step with the response. Every event call goes
 * through CheckConnected, so Connect must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Threading;
using Google.Apis.Auth.OAuth2;
using Google.Apis.Calendar.v3;
using Google.Apis.Calendar.v3.Data;
using Google.Apis.Services;
using Google.Apis.Json;
using Google.Apis.Util.Store;
using Google.Apis.Oauth2.v2;

using PSLib;

namespace AlneMex {
    public class cGoogleCalendar {
        private CalendarService m_calendarService;
        /// <summary>
        /// Filled by Connect; SelCalendarName indexes it in the same order as CalendarNames.
        /// </summary>
        private IList<CalendarListEntry> m_calendars;

        string m_accountName = "";
        string m_accountEmail = "";
        /// <summary>
        /// Stays null until Connect finds at least one calendar; every event request uses its Id.
        /// </summary>
        CalendarListEntry m_selCalendar = null;

        public string AppName { get; set; }
        public string TokenFileFolder { get; set; }

        public string AccountName { get { return m_accountName; } }
        public string AccountEmail { get { return m_accountEmail; } } 
        
        public cGoogleCalendar( string aAppName ) {
            AppName = aAppName;
            TokenFileFolder = "";
        }

        public void Connect() {
             ClientSecrets P = new ClientSecrets(); 
            P.ClientId = "YOUR_CLIENT_ID.apps.googleusercontent.com";
            P.ClientSecret = "YOUR_CLIENT_SECRET";

            // The two Oauth2 scopes let the Userinfo call below return the account's name and
            // email.
            string[] Scopes = new string[] {
                CalendarService.Scope.Calendar, 
                Oauth2Service.Scope.UserinfoProfile,
                Oauth2Service.Scope.UserinfoEmail
            };

            FileDataStore PasswordFile = null;
            // With an empty folder no FileDataStore is passed. Passing true makes the library use
            // TokenFileFolder as a full path.
            if (TokenFileFolder != "")
                PasswordFile = new FileDataStore( TokenFileFolder, true );

            // The OS user name is the key under which the token is stored. The call blocks for up
            // to 30 seconds and throws on timeout, but the authorisation task itself cannot be
            // cancelled because CancellationToken.None is passed.
            var authTask = GoogleWebAuthorizationBroker.AuthorizeAsync(P, Scopes, System.Environment.UserName, CancellationToken.None, PasswordFile );
            if ( !authTask.Wait(30000) )
                throw new Exception("Timed out waiting for authentication");
            
            // If authorisation failed, reading Result throws an AggregateException that wraps the
            // cause.
            var UserCred = authTask.Result;
            // One initializer serves both the Oauth2 and the Calendar service, so both use the
            // same credential.
            var Svc = new BaseClientService.Initializer() {
                ApplicationName = AppName,
                HttpClientInitializer = UserCred,
            };

            Oauth2Service service = new Oauth2Service( Svc );
            var info = service.Userinfo.Get().Execute();
            m_accountName = info.Name;
            m_accountEmail = info.Email;

            m_calendarService = new CalendarService( Svc );
            m_calendars = m_calendarService.CalendarList.List().Execute().Items;
            // With no calendars listed, the selection stays null and CheckConnected throws on
            // later calls.
            if ( m_calendars.Count > 0 ) {
                m_selCalendar = m_calendars[0];
            }
        }
        private void CheckConnected() {
            if ( m_calendarService == null )
                throw new Exception("cGoogleCalendar not connected - call .Connect()");
            if ( m_calendars.Count == 0 )
                throw new Exception("Google Accoung has no associated calendars");
        }

        //
        // set the currently selected calendar through name
        //
        public List<string> CalendarNames {
            get {
                // Built fresh on each read from the calendar summaries, in m_calendars order.
                var L = new List<string>();
                foreach ( var S in m_calendars )
                    L.Add( S.Summary );
                return L;
            }
        }
        public string SelCalendarName {
            get {
                if ( m_selCalendar == null ) 
                    return "";
                return m_selCalendar.Summary;
            }
            set {
                // find in m_calendars 
                var N = CalendarNames;
                // IndexOf matches exactly and is case-sensitive, and picks the first calendar when
                // summaries repeat. An unknown name throws and leaves the current selection
                // unchanged.
                int idx = N.IndexOf( value );
                if ( idx >= 0 )
                    m_selCalendar = m_calendars[idx];
                else
                    throw new Exception("CalendarName '" + value + "' not recognised in this Google account");
            }
        }

        //
        // a utility to supplement application windows messages
        //
        public event EventHandler OnApplicationDoEvents;

        //
        // retrieve one event by id
        //
        public Google.Apis.Calendar.v3.Data.Event FindGoogleEvent( string EventID ) {
            CheckConnected();

            // Looks the id up only within the selected calendar.
            return m_calendarService.Events.Get(m_selCalendar.Id, EventID).Execute();
        }

        //
        // Find events in local cEvent form
        //
        public cEventCollection FindEvents( DateTime? From = null, DateTime? To = null, string ExtraParamKey = "",  string ExtraParamValue = "", bool ExcludeRecurring = true ) {
            CheckConnected();

            cEventCollection Result = new cEventCollection();

            var Req  = m_calendarService.Events.List(m_selCalendar.Id);
            // Google expands recurring series into single instances, each carrying
            // RecurringEventId. MaxResults caps each page at 250 events, and a null From or To
            // leaves that bound open.
            Req.SingleEvents = true;
            Req.MaxResults = 250;
            Req.TimeMin = From;
            Req.TimeMax = To;
            // When a key is given, only events whose private extended property matches key=value
            // are returned; WriteToGoogleEventEntry writes its AlneMex:: keys to the private map,
            // so those keys can be filtered on here.
            if ( ExtraParamKey != "" )
                Req.PrivateExtendedProperty = ExtraParamKey + "=" + ExtraParamValue;
            
            string PageToken = null;
            do {
                // Raised once before each page request, giving the caller a hook between network
                // calls.
                if ( OnApplicationDoEvents != null )
                    OnApplicationDoEvents( this, EventArgs.Empty );

                Req.PageToken = PageToken;
                Google.Apis.Calendar.v3.Data.Events ES = Req.Execute();
                foreach ( Google.Apis.Calendar.v3.Data.Event EnS in ES.Items ) {
                    // With ExcludeRecurring set, series masters with a non-empty Recurrence and
                    // instances whose RecurringEventId differs from their own Id are skipped, so
                    // only one-off events are returned.
                    if ( ExcludeRecurring ) {
                        if ( EnS.Recurrence != null && EnS.Recurrence.Count > 0 ) continue;
                        if ( !string.IsNullOrEmpty( EnS.RecurringEventId ) && EnS.RecurringEventId != EnS.Id ) continue;
                    }
                    var En = new cEvent();
                    En.ReadFromGoogleEvent( EnS );
                    Result.Add( En );
                }

                // The first request goes out with a null token, and a null NextPageToken on the
                // last page ends the loop.
                PageToken = ES.NextPageToken;
            } while ( PageToken != null );

            return Result;
        }

        //
        // Create a google event from local 'cEvent'
        //
        public void CreateGoogleEvent( cEvent aEvent ) {
            CheckConnected();
            Google.Apis.Calendar.v3.Data.Event En = new Google.Apis.Calendar.v3.Data.Event();
            aEvent.WriteToGoogleEventEntry( En );
            // The response carries the new Id, which is stored back on the cEvent so later updates
            // and deletes can address it.
            Google.Apis.Calendar.v3.Data.Event Res = m_calendarService.Events.Insert( En, m_selCalendar.Id ).Execute();
            aEvent.GEventEntry = Res;
            aEvent.google_entry_id = Res.Id;
        }

        //
        // Find the corresponding google event, then update by copying from 'cEvent'
        //
        public void UpdateGoogleEvent( cEvent aEvent ) {
            CheckConnected();
            if ( string.IsNullOrEmpty( aEvent.google_entry_id ) )
                throw new Exception("cGoogleCalendar.UpdateGoogleEvent() : update called on event with no 'google_entry_id'");
            // The cached GEventEntry is reused when present, otherwise it is fetched.
            // Events.Update replaces the whole resource, so starting from the existing Event keeps
            // the fields this class does not map.
            if ( aEvent.GEventEntry == null ) 
                aEvent.GEventEntry = FindGoogleEvent( aEvent.google_entry_id );
            if ( aEvent.GEventEntry == null ) 
                throw new Exception("cGoogleCalendar.UpdateGoogleEvent() : corresponding Google Event not found");

            var En = aEvent.GEventEntry;
            aEvent.WriteToGoogleEventEntry( En );
            Google.Apis.Calendar.v3.Data.Event Res = m_calendarService.Events.Update(En, m_selCalendar.Id, aEvent.google_entry_id).Execute();
            // The response replaces the cached Event, so the next update starts from Google's
            // latest copy.
            aEvent.GEventEntry = Res;
        }

        //
        // Find corresponding google event, then delete
        //
        public void DeleteGoogleEvent( cEvent aEvent ) {
            CheckConnected();
            if ( string.IsNullOrEmpty( aEvent.google_entry_id ) )
                throw new Exception("cGoogleCalendar.DeleteGoogleEvent() : update called on event with no 'google_entry_id'");
            if ( aEvent.GEventEntry == null ) 
                aEvent.GEventEntry = FindGoogleEvent( aEvent.google_entry_id );

            // The event is deleted by google_entry_id within the selected calendar.
            m_calendarService.Events.Delete(m_selCalendar.Id, aEvent.google_entry_id ).Execute();
        }
    }
}
