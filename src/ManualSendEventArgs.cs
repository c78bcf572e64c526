using System;
using System.Collections.Generic;

namespace mibeRex
{
    public class ManualSendEventArgs:EventArgs
    {
        public readonly List<CSendParam> _SendList;
        public List<CSendParam> SendList => this._SendList;

        public ManualSendEventArgs(CSendParam param)
        {
            this._SendList = new List<CSendParam> { param };
        }
    }
}
