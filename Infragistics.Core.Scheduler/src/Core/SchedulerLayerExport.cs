/*
 * Holds a named layer of model exports, rescales them from device pixels and writes the layer out
 * as object-literal text. Models are appended through AddModelExport and rescaled in list order by
 * ScaleFromDevicePixels. Serialize joins each model's own Serialize output with commas inside a
 * modelExports array.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Infragistics.Portable.VisualData;

namespace Infragistics.Scheduler.Core
{
    public class SchedulerLayerExport
    {
        private List<ModelBaseExport> _modelExports;

        public SchedulerLayerExport(string name)
        {
            this.Name = name;
        }

        public List<ModelBaseExport> ModelExports
        {
            get
            {
                // The list is created on first access, so ModelExports is never null and a layer
                // with no models serializes as an empty array.
                if (this._modelExports == null)
                {
                    this._modelExports = new List<ModelBaseExport>();
                }
                return this._modelExports;
            }
        }

        public string Name { get; internal set; }

        internal void AddModelExport(ModelBaseExport modelExport)
        {
            this.ModelExports.Add(modelExport);
        }

        internal void ScaleFromDevicePixels(VisualDataPixelScalingOptions visualDataPixelScalingOptions)
        {
            foreach (ModelBaseExport modelBaseExport in this.ModelExports)
            {
                // Each model rescales itself; the layer holds no pixel values of its own.
                modelBaseExport.ScaleFromDevicePixels(visualDataPixelScalingOptions);
            }
        }
        internal string Serialize()
        {
            StringBuilder finalString = new StringBuilder();
            finalString.AppendLine("{");
            // Keys are written without quotes, so the output is a JavaScript-style literal rather
            // than strict JSON.
            finalString.AppendLine("name: \"" + Name + "\", modelExports: [");
            for (int i = 0; i < this.ModelExports.Count; i++)
            {
                finalString.Append(this.ModelExports[i].Serialize());
                // The separator goes only between items: with three exports, ", " follows indexes
                // 0 and 1 but not 2.
                if(i < this.ModelExports.Count - 1)
                {
                    finalString.Append(", ");
                }
            }
            finalString.Append("]");
            finalString.Append("}");
            return finalString.ToString();
        }
    }

}
