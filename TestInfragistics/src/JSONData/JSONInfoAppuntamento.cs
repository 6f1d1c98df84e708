/*
 * Data classes for appointment reference data: lists of customers, machines and technicians, plus
 * an error message. Tecnici reuses every field of User from the JSONUtente file and adds only
 * settore, so changes to User also change technicians. The classes contain no logic.
 */
using System;
using System.Collections.Generic;

namespace TestInfragistics.JSONData
{
    public class JSONInfoAppuntamento
    {
        public List<Clienti> cliente { get; set; }
        public List<Macchina> macchina { get; set; }
        public List<Tecnici> tecnici { get; set; }
        public string messaggioErrore { get; set; }
    }

    public class Clienti
    {
        public int Id { get; set; }
        public string Descrizione { get; set; }
        public string CodiceFiscale { get; set; }
        public string PartitaIVA { get; set; }
        public string Responsabile { get; set; }
        public string Indirizzo { get; set; }
        public string Localita { get; set; }
    }

    public class Macchina
    {
        public int Id { get; set; }
        public string Descrizione { get; set; }
        public int? NumeroPosti { get; set; }
        /// <summary>
        /// NonSelezionabile is a plain bool, but NonDisponibile and Cancellata are nullable and can
        /// hold null.
        /// </summary>
        public bool NonSelezionabile { get; set; }
        public string Targa { get; set; }
        public bool? NonDisponibile { get; set; }
        public short? IdSedeLavoro { get; set; }
        public int? IdAzienda { get; set; }
        public bool? Cancellata { get; set; }
        public DateTime? DataCancellazione { get; set; }
        public string ProvinciaSede { get; set; }
    }

    /// <summary>
    /// Inherits the uteId, name, email and flag properties.
    /// </summary>
    public class Tecnici : User
    {
        public string settore { get; set; }
    }
}
