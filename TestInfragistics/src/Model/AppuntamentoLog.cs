/*
 * A flat log record of an appointment's fields, with no logic. Unlike Appuntamento, the client,
 * machine and office are held by id. It also carries who made the change (IdUtente, Utente), the
 * Operazione string and the Data timestamp.
 */
using System;
namespace TestInfragistics.Model
{
    public class AppuntamentoLog
    {
        /// <summary>
        /// Not nullable, so an unset record reads as 0 rather than null.
        /// </summary>
        public int IdAppuntamento { get; set; }
        /// <summary>
        /// Nullable, so a record with no version stays null rather than 0.
        /// </summary>
        public System.Nullable<int> Versione { get; set; }
        public System.Nullable<System.DateTime> Inizio { get; set; }
        public System.Nullable<System.DateTime> Fine { get; set; }
        public System.Nullable<int> IdCliente { get; set; }
        public System.Nullable<int> IdBene { get; set; }
        public string Richiedente { get; set; }
        public string Attivita { get; set; }
        public string Anomalia { get; set; }
        public Nullable<int> IdMotivo { get; set; }
        public System.Nullable<int> IdMacchina { get; set; }
        public string Descrizione { get; set; }
        public System.Nullable<bool> InContratto { get; set; }
        public System.Nullable<bool> InGaranzia { get; set; }
        public string Ubicazione { get; set; }
        public System.Nullable<int> IdUfficio { get; set; }
        public System.Nullable<int> IdSettore { get; set; }
        public System.Nullable<bool> Scadenza { get; set; }
        public System.Nullable<bool> Validato { get; set; }
        public System.Nullable<bool> Notificato { get; set; }
        public System.Nullable<int> IdContratto { get; set; }
        /// <summary>
        /// Stored as long and nullable. Nothing here relates KmIniziali to kmFinali, so the final
        /// value can be below the initial one.
        /// </summary>
        public System.Nullable<long> KmIniziali { get; set; }
        public System.Nullable<long> kmFinali { get; set; }
        /// <summary>
        /// A single string, unlike the list that Appuntamento.Tecnico holds.
        /// </summary>
        public string Tecnici { get; set; }
        public int IdUtente { get; set; }
        public string Utente { get; set; }
        public string Operazione { get; set; }
        /// <summary>
        /// Not nullable, so an unset record reads as DateTime.MinValue.
        /// </summary>
        public System.DateTime Data { get; set; }
    }
}
