/*
 * Static class holding two internal string constants, a release version label and a feature name;
 * it has no other members.
 */
using System;

namespace Infragistics
{
    internal static class FeatureInfo
    {
        #region Internal
        #region Version Strings

        internal const string Version_17_1 = "17.1";

        #endregion Version Strings

        #region Feature Names

        internal const string FeatureName_SchedulerDataConnectors = "SchedulerDataConnectors";

        #endregion Feature Names
        #endregion Internal
    }
}
