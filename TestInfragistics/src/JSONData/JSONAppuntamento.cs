/*
 * Data classes for a list of appointments, each carrying a list of technicians. They have settable
 * properties and no logic. The nullable properties (technician ids, Validato, idMotivo) can hold
 * null as well as a value.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace TestInfragistics.JSONData
{
    public class JSONAppuntamento
    {

        /// <summary>
        /// The list is null until it is assigned.
        /// </summary>
        public List<Appuntamenti> appuntamenti { get; set; }
        public string messaggioErrore { get; set; }
    }

    public class Tecnico
    {
        public int? IdUtente { get; set; }
        public int? IdTecnico { get; set; }
    }

    public class Appuntamenti
    {
        public int Id { get; set; }
        public string Descrizione { get; set; }
        public DateTime DataInizio { get; set; }
        public DateTime DataFine { get; set; }
        public string Cliente { get; set; }
        public string Macchina { get; set; }
        public string Ubicazione { get; set; }
        public string TecniciPartecipanti { get; set; }
        public List<Tecnico> Tecnico { get; set; }
        public bool? Validato { get; set; }
        /// <summary>
        /// Uses System.Drawing.Color, not the Xamarin.Forms Color.
        /// </summary>
        public Color Color { get; set; }
        public int? idMotivo { get; set; }

    }
}
