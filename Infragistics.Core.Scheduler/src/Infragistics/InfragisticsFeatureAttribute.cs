using System;
using System.Diagnostics;
using System.ComponentModel;

namespace Infragistics
{
    /// <summary>
    /// Defines an Infragistics attribute added to code to help keep track of what was changed or added for a particular feature.
    /// </summary>
    /// <remarks><value>InfragisticsFeatureAttribute</value> is an Attribute added to code to help keep track of what was changed or added for a particular feature. 
    /// This doesn't change how the code behaves when it is run but is an easy way to keep track of what changed for a particular release or feature in the code itself. 
    /// It has no effect on the running of the application.
    /// </remarks>
    [Serializable, AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Constructor |
        AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.Method | AttributeTargets.Property | 
        AttributeTargets.Class | AttributeTargets.Enum | AttributeTargets.Delegate | AttributeTargets.Interface | 
        AttributeTargets.Struct, Inherited = false), 
        Conditional("DEBUG"), EditorBrowsable(EditorBrowsableState.Never)]
    public class InfragisticsFeatureAttribute : Attribute
    {
        private bool exclude=false;

        private string featureName;

        private string subfeatureName;

        private string version;

        /// <summary>
        /// Initializes a new instance of the <see cref="InfragisticsFeatureAttribute"/> class.
        /// </summary>
        public InfragisticsFeatureAttribute()
        {
        }

        /// <summary>
        /// Used to exclude any class, member, or assembly from a particular feature.
        /// </summary>
        public bool Exclude
        {
            get { return this.exclude; }
            set { this.exclude = value; }
        }

        /// <summary>
        /// Gets or sets the name of the feature.
        /// </summary>
        /// <value>The name of the feature.</value>
        public string FeatureName
        {
            get { return this.featureName; }
            set { this.featureName = value; }
        }
        /// <summary>
        /// Gets or sets the name of the sub feature.
        /// </summary>
        /// <value>The name of the sub feature.</value>
        public string SubFeatureName
        {
            get { return this.subfeatureName; }
            set { this.subfeatureName = value; }
        }

        /// <summary>
        /// Gets or sets the version we are using to track these attributes.
        /// </summary>
        public string Version
        {
            get { return this.version; }
            set { this.version = value; }
        }
    }
}
