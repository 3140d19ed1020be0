using System;

namespace FTManager_Bll.FTAdjust.Configuration
{
    /// <summary>
    /// One tooth window of a CamSyncSetupTable, in degrees. A new instance holds 0 in both fields.
    /// </summary>
    [Serializable]
    public class CamSyncSetupItem
    {
        #region Properties

        public double TeethStart { get; set; }

        public double TeethEnd { get; set; }

        #endregion Properties

        #region Constructor

        public CamSyncSetupItem()
        {
        }

        #endregion Constructor

        #region Public Methods

        public object Clone()
        {
            CamSyncSetupItem csItem = new CamSyncSetupItem();

            csItem.TeethStart = this.TeethStart;
            csItem.TeethEnd = this.TeethEnd;

            return csItem;
        }

        public static bool operator !=(CamSyncSetupItem objeto1, CamSyncSetupItem objeto2)
        {
            return (!(objeto1 == objeto2));
        }

        public static bool operator ==(CamSyncSetupItem objeto1, CamSyncSetupItem objeto2)
        {
            // If both are null, or both are same instance, return true.
            if (System.Object.ReferenceEquals(objeto1, objeto2))
            {
                return true;
            }

            // If one is null, but not both, return false.
            if (((object)objeto1 == null) || ((object)objeto2 == null))
            {
                return false;
            }

            if (objeto1.TeethStart != objeto2.TeethStart) return false;
            if (objeto1.TeethEnd != objeto2.TeethEnd) return false;

            return true;
        }

        public override bool Equals(object obj)
        {
            return this == (obj as CamSyncSetupItem);
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        #endregion Public Methods
    }
}
