/*
 * Describes a failed attempt to set one ECU table's data: which RamParameterType table it was, the
 * exception raised, and a Cancel flag a handler can change.
 */
using System;
using FTManager_Bll.FTAdjust;

namespace FTManager_Bll.Converters.FTAdjust
{
    public class EcuTableSetDataErrorEventArgs : System.ComponentModel.CancelEventArgs
    {
        public EcuTableSetDataErrorEventArgs(Adjust.RamParameterType table, Exception error, bool cancel)
        {
            this.Table = table;
            this.Error = error;
            this.Cancel = cancel;
        }
        public Adjust.RamParameterType Table { get; private set; }
        public Exception Error { get; private set; }
    }
}
