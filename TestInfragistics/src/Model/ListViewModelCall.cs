/*
 * A display model for a Chiamata. In place of the client it holds an Ente string, and it adds a
 * Color. It has no logic beyond ToString.
 */
using System;
using System.Drawing;

namespace TestInfragistics.Model
{
    public class ListViewModelCall
    {
        public int Id { get; set;}
        public string Stato { get; set; }
        public string Ente { get; set; }
        public string Richiedente { get; set; }
        public string Descrizione { get; set; }
        public DateTime DataSegnalazione { get; set; }
        /// <summary>
        /// Nullable, so null means no due date.
        /// </summary>
        public DateTime? DataScadenza { get; set; }
        public string tipoSoftware { get; set; }
        public string EmailRichiedente { get; set; }
        public string Telefono { get; set; }
        public int IdAssegnatario { get; set; }
        public int IdResponsabile { get; set; }
        public string NomeTecnico { get; set; }
        public string CognomeTecnico { get; set; }
        public Color Color { get; set; }
        /// <summary>
        /// Returns Descrizione instead of the type name, so anything that renders the item through
        /// ToString shows its description. It returns null when Descrizione is unset.
        /// </summary>
        public override string ToString()
        {
            return Descrizione;
        }

    }
}
