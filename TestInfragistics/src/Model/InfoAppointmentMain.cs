/*
 * A wrapper that groups lists of Cliente, Macchina and Tecnici with an error message string. Any
 * of these may be null.
 */
using System.Collections.Generic;

namespace TestInfragistics.Model
{
    public class InfoAppointmentMain
    {
        public List<Cliente> cliente { get; set;}

        public List<Macchina> macchina { get; set;}

        public List<Tecnici> tecnici { get; set;}
        public string messaggioErrore { get; set; }
    }
}
