/*
 * The message body sent as XML: a SignalType stored as an int, plus a text payload whose
 * comma-separated fields depend on the signal.
 */
using ExamCommon.Common;
using System;

namespace ExamCommon.Message
{
    public class CommunMessage
    {
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor to deserialize.
        /// </summary>
        public CommunMessage()
        {

        }
        public CommunMessage(SignalType signalType)
            : this()
        {
            this.signalType = (int)signalType;
        }
        public CommunMessage(SignalType signalType, String Content)
            : this()
        {
            this.signalType = (int)signalType;
            this.Content = Content;
        }

        public int signalType { get; set; }
        public string Content { get; set; }

        public override String ToString()
        {
            // Used as display text for the server's FormAction callback; Content is inserted as
            // is.
            return $"<signalType>{signalType}</signalType><Content>{Content}</Content>";
        }
    }
}
