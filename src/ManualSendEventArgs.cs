/*
 * Event data carrying a list of send parameters, starting with the one given to the constructor.
 */
using System;
using System.Collections.Generic;

namespace mibeRex
{
    public class ManualSendEventArgs:EventArgs
    {
        private readonly List<CSendParam> sendList;
        public List<CSendParam> SendList => this.sendList;

        public ManualSendEventArgs(CSendParam param)
        {
            // A null param still gives a one-item list.
            this.sendList = new List<CSendParam> { param };
        }
    }
}
