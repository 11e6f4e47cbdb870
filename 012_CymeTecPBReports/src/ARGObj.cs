/*
 * Converts a list of event records into report rows: each row copies application, computer, record
 * id and creation time from its event, gets one of two fixed messages chosen by the requested
 * type, and stores the event's own message text in Hash. The parameterless constructor leaves
 * every property at its default until the properties are set.
 */
using System;
using System.Collections.Generic;
using System.Transactions;
using System.Data.Linq;


namespace CymeTec.PBReports
{
    public class ARGObj
    {
        /// <summary>
        /// Used for every argType other than Denied.
        /// </summary>
        private static readonly String DEFAULT_MESSAGE = "PowerBroker Desktops detected application with insufficient privileges";
        private static readonly String DENIED_MESSAGE = "PowerBroker Desktops detected a denied application launch";
        
        private String _application;
        private String _message;
        private String _hash;
        private DateTime _timeCreated;
        private String _computer;
        private Int32 _eventRecordId;

        public ARGObj()
        {

        }

        public String Application
        {
            get { return _application; }
            set { _application = value; }
        }
        public String Message
        {
            get { return _message; }
            set { _message = value; }
        }
        public String Computer
        {
            get { return _computer; }
            set { _computer = value; }
        }

        public DateTime TimeCreated
        {
            get { return _timeCreated; }
            set { _timeCreated = value; }
        }

        public Int32 EventRecordId
        {
            get { return _eventRecordId; }
            set { _eventRecordId = value;}
        }

        public String Hash
        {
            get { return _hash; }
            set { _hash = value; }
        }

        /// <summary>
        /// Builds one ARGObj per event, in input order. An empty list gives an empty result, and a
        /// null list throws as soon as the foreach starts. The message depends only on argType, so
        /// every row from one call carries the same text.
        /// </summary>
        public static List<ARGObj> CreateARGObjListFromEventObjList(List<EventObj> eventObjList, MultiARGTypes argType)
        {
            List<ARGObj> objList = new List<ARGObj>();
            ARGObj argObj;

            foreach (EventObj eventObj in eventObjList)
            { 
                argObj = new ARGObj();
                argObj.Application = eventObj.Application;
                if (argType == MultiARGTypes.Denied)
                {
                    argObj.Message = DENIED_MESSAGE;
                }
                else
                {
                    argObj.Message = DEFAULT_MESSAGE;
                }
                argObj.Computer = eventObj.Computer;
                argObj.EventRecordId = eventObj.EventRecordId;
                argObj.TimeCreated = eventObj.TimeCreated;
                // The event's Message text goes into Hash, because the row's Message already holds
                // the fixed text set above.
                argObj.Hash = eventObj.Message;

                objList.Add(argObj);
            }

            return objList;
        }
    }
}
