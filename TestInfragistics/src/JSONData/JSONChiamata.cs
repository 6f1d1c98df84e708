/*
 * Data classes for a list of service calls. Each call has dates, customer and requester contact
 * fields, status, priority and assignee ids, and the technician's name. The classes contain no
 * logic. Only DataScadenza, IdCliente and IdCanale are nullable, so only those can hold null.
 */
using System;
using System.Collections.Generic;

namespace TestInfragistics.JSONData
{
    public class JSONChiamata
    {
        public List<Call> chiamata { get; set; }
        public string messaggioErrore { get; set; }

    }

    public class Call
    {
        public int Id { get; set; }
        public DateTime DataSegnalazione { get; set; }
        /// <summary>
        /// Null when no deadline is set, unlike the non-nullable DataSegnalazione and
        /// DataOperazione.
        /// </summary>
        public DateTime? DataScadenza { get; set; }
        public string Cliente { get; set; }
        public int? IdCliente { get; set; }
        public int IdSoftware { get; set; }
        public string tipoSoftware { get; set; }
        public string Richiedente { get; set; }
        public string EmailRichiedente { get; set; }
        public string Telefono { get; set; }
        public string Descrizione { get; set; }
        public int IdStato { get; set; }
        public string Stato { get; set; }
        public int IdPriorita { get; set; }
        public int? IdCanale { get; set; }
        public bool NonRisolto { get; set; }
        /// <summary>
        /// IdAssegnatario and IdResponsabile are plain ints, so when unset they are 0, not null.
        /// </summary>
        public int IdAssegnatario { get; set; }
        public int IdResponsabile { get; set; }
        public DateTime DataOperazione { get; set; }
        public string NomeTecnico { get; set; }
        public string CognomeTecnico { get; set; }

    }
}
