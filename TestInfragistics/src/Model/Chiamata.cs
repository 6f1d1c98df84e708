/*
 * A plain data record for a Chiamata, with no logic. It keeps the client both as a name and as a
 * nullable id, and the state both as an id and as text. Nothing here keeps each pair in agreement.
 */
using System;

namespace TestInfragistics.Model
{
    public class Chiamata
    {
        public int Id { get; set; }
        public DateTime DataSegnalazione { get; set; }
        /// <summary>
        /// Nullable: null means no due date, while DataSegnalazione always holds a value.
        /// </summary>
        public Nullable<DateTime> DataScadenza { get; set; }
        public string Cliente { get; set; }
        public Nullable<int> IdCliente { get; set; }
        public int IdSoftware { get; set; }
        public string tipoSoftware { get; set; }
        public string Richiedente { get; set; }
        public string EmailRichiedente { get; set; }
        public string Telefono { get; set; }
        public string Descrizione { get; set; }
        public int IdStato { get; set; }
        public string Stato { get; set; }
        public int IdPriorita { get; set; }
        public Nullable<int> IdCanale { get; set; }
        public bool NonRisolto { get; set; }
        /// <summary>
        /// Plain ints, so an unset assignee or manager reads as 0 rather than null.
        /// </summary>
        public int IdAssegnatario { get; set; }
        public int IdResponsabile { get; set; }
        public DateTime DataOperazione { get; set; }
        public string NomeTecnico { get; set; }
        public string CognomeTecnico { get; set; }
    }
}
