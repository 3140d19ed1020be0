/*
 * Holds the state of converter 181: the Adjust given to the constructor, an event for errors when
 * setting ECU table data, and the name of the last saved table.
 */
#region Using directives

using System;

using FTManager_Bll.FTAdjust;

#endregion

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_181 : IConverter
    {
        string _lastTable; /* Последняя сохраняемая таблица */

        /// <summary>
        /// The event stays null until a handler subscribes.
        /// </summary>
        public event EventHandler<EcuTableSetDataErrorEventArgs> OnEcuTableSetDataError; 

        public Adjust Ajuste { get; set; }

        /// <summary>
        /// Последняя сохранненая таблица
        /// </summary>
        public string lastTable
        {
            get
            {
                return _lastTable;
            }
            // The value is stored as given, with no check for null or empty names.
            set
            {
                _lastTable = value;
            }
        }

        public Converter_181(Adjust ajuste)
        {
            // A null Adjust is accepted, since nothing here checks it.
            Ajuste = ajuste;
        }
    }
}
