/*
 * Accumulates the service's per-component answers into one product result. Licenses are
 * concatenated, and message texts are merged without repeats.
 */
using System.Collections.Generic;

namespace Dalrivex.LicenseKeyRegisterWizard
{
    // One product's answer from the licence request service, gathered over its components.
    public class LicenseKeyRequestResult
    {
        private List<com.dalrivex.www.LicenseKey> _licenses = new List<com.dalrivex.www.LicenseKey>();
        private string _messageText = string.Empty;

        public void Union(com.dalrivex.www.LicenseKeyRequestResult result)
        {
            if (result.Licenses != null)
            {
                _licenses.AddRange(result.Licenses);
            }
            // Skips empty text and any text already contained anywhere in the merged message.
            // Merging "A", then "B", then "A" gives "A B".
            if (!string.IsNullOrEmpty(result.MessageText) && !_messageText.Contains(result.MessageText))
            {
                _messageText = (_messageText.Length == 0) ? result.MessageText : _messageText + " " + result.MessageText;
            }
        }

        public com.dalrivex.www.LicenseKey[] Licenses
        {
            // Each read builds a new array, so callers may keep or change it without affecting the
            // list.
            get { return _licenses.ToArray(); }
        }

        public string MessageText
        {
            get { return _messageText; }
        }
    }
}
