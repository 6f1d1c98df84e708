/*
 * A result wrapper that pairs a list of Chiamata with an error message string. Either may be null.
 */
using System.Collections.Generic;

namespace TestInfragistics.Model
{
    public class ChiamataMain
    {
        public List<Chiamata> chiamata { get; set; }
        public string messaggioErrore { get; set; }
    }
}
