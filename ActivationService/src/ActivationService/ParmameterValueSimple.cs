/*
 * Serializable name and string value pair, kept in IndicatorSimple's parameter list.
 */
using System;

namespace ActivationService
{
    [Serializable]
    public class ParmameterValueSimple
    {
        #region members
        public string Name = String.Empty;
        public string Value = String.Empty;
        #endregion

        public ParmameterValueSimple(string name, string value)
        {
            // Null arguments are stored as given, replacing the empty-string defaults.
            Name = name;
            Value = value;
        }


    }
}
