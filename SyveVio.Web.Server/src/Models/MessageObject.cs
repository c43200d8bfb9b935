/*
 * Holds one message and its severity. Information, Warning and Error each overwrite both fields at
 * once. Class turns the severity into a lowercase name. Clear resets the object to Information
 * with null text.
 */
using System;

namespace CyviNix.SyveVio.Web.Server.Models
{
    public class MessageObject
    {
        public MessageObjectType Type;
        public string Text;

        public void Information(string text)
        {
            Type = MessageObjectType.Information;
            Text = text;
        }

        public void Warning(string text)
        {
            Type = MessageObjectType.Warning;
            Text = text;
        }

        public void Error(string text)
        {
            Type = MessageObjectType.Error;
            Text = text;
        }

        public string Class
        {
            get
            {
                switch (Type)
                {
                    case MessageObjectType.Information:
                        return "information";
                    case MessageObjectType.Warning:
                        return "warning";
                    case MessageObjectType.Error:
                        return "error";
                }
                // Reached only for a Type value outside the three known ones, such as a value cast
                // from an int, which gives an empty class name.
                return string.Empty;
            }
        }

        public void Clear()
        {
            Type = MessageObjectType.Information;
            Text = null;
        }
    }
}
