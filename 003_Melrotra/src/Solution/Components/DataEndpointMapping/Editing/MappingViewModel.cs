/*
 * A plain, serializable row of the mapping editor, holding one mapping's source, target, condition
 * and sequence number.
 */
using System;

namespace Melrotra.Solution.Components.DataEndpointMapping.Editing
{
    [Serializable]
    public class MappingViewModel : IMappingViewModel
    {
        public string Source { get; set; }
        public string TargetName { get; set; }
        public string TargetField { get; set; }
        public string TargetType { get; set; }
        public string Condition { get; set; }
        public int SequenceNumber { get; set; }
        /// <summary>
        /// Only "MasterProperty" rows join name and field with a dot: "Customer" and "City" give
        /// "Customer.City". All other rows show TargetName alone.
        /// </summary>
        public string DisplayTargetName
        {
            get
            {
                if (TargetType == "MasterProperty")
                {
                    return string.Format("{0}.{1}", TargetName, TargetField);
                }

                return TargetName;
            }
        }
    }
}
