/*
 * Extends Appuntamento with creation input.
 */
using System.Collections.Generic;

namespace TestInfragistics.Model
{
    public class CreaAppuntamento:Appuntamento
    {

        /// <summary>
        /// Strings, held separately from the DateTime DataInizio and DataFine it inherits.
        /// </summary>
        public string Init { get; set; }
        public string Finish { get; set; }
        public int IdCliente { get; set; }
        public string Richiedente { get; set; }
        public int IdMacchina { get; set; }
        public int IdUtente { get; set; }
        /// <summary>
        /// A list of IdTecnico, separate from the inherited Tecnico list.
        /// </summary>
        public List<IdTecnico> idTecnico { get; set; }

    }
}
