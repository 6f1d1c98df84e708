/*
 * Both ids are nullable here, unlike in IdTecnico, where both are plain ints.
 */
using System;

namespace TestInfragistics.Model
{
    public class Tecnico
    {
        public Nullable<int> IdUtente { get; set; }
        public Nullable<int> IdTecnico { get; set; }
    }
}
