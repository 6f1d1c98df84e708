/*
 * A scheduler appointment that derives from the Infragistics Appointment and adds plain settable
 * properties. It has no logic of its own, so every value here is exactly what a caller assigns.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
namespace TestInfragistics.Model
{
    public class Appuntamento : Infragistics.Scheduler.Appointment
    {
        public int Id { get; set; }
        public string Descrizione { get; set; }
        public DateTime DataInizio { get; set; }
        public DateTime DataFine { get; set; }
        public string Cliente { get; set; }
        public string Macchina { get; set; }
        public string Ubicazione { get; set; }
        public string TecniciPartecipanti { get; set; }
        /// <summary>
        /// Despite its singular name, this holds a list. It stays null until a caller assigns one.
        /// </summary>
        public List<Tecnico> Tecnico { get; set; }
        /// <summary>
        /// Nullable, so null stays distinct from an explicit false.
        /// </summary>
        public Nullable<bool> Validato { get; set; }
        public Color Color { get; set; }
        public Nullable<int> idMotivo { get; set; }
    }
}
