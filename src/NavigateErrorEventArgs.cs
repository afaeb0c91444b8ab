/*
 * Carries the details of a failed navigation to NavigateError2 subscribers: the URL, the frame,
 * the status code and a cancel flag. Each is a plain read-write property.
 */
namespace alleBex
{
    using System;

    internal class NavigateErrorEventArgs : EventArgs
    {
        private string url;
        private string frame;
        private int statusCode;
        private bool cancel;

        public NavigateErrorEventArgs()
        {
        }

        /// <summary>
        /// The event sink fills this from the browser's cancel argument when it builds the
        /// arguments.
        /// </summary>
        public bool Cancel
        {
            get
            {
                return this.cancel;
            }
            set
            {
                this.cancel = value;
            }
        }

        public string Frame
        {
            get
            {
                return this.frame;
            }
            set
            {
                this.frame = value;
            }
        }

        /// <summary>
        /// Filled by casting the browser's boxed status value to int.
        /// </summary>
        public int StatusCode
        {
            get
            {
                return this.statusCode;
            }
            set
            {
                this.statusCode = value;
            }
        }

        public string Url
        {
            get
            {
                return this.url;
            }
            set
            {
                this.url = value;
            }
        }
    }
}
