/*
 * A plain machine record with no logic. Most flags and ids are nullable, while NonSelezionabile is
 * a plain bool that defaults to false.
 */
using System;

namespace TestInfragistics.Model
{
    public class Macchina
    {
        public int Id { get; set; }
        public string Descrizione { get; set; }
        public Nullable<int> NumeroPosti { get; set; }
        public bool NonSelezionabile { get; set; }
        public string Targa { get; set; }
        public Nullable<bool> NonDisponibile { get; set; }
        public Nullable<short> IdSedeLavoro { get; set; }
        public Nullable<int> IdAzienda { get; set; }
        /// <summary>
        /// Nothing here ties Cancellata to DataCancellazione, so either may be set without the
        /// other.
        /// </summary>
        public Nullable<bool> Cancellata { get; set; }
        public Nullable<DateTime> DataCancellazione { get; set; }
        public string ProvinciaSede { get; set; }
    }
}
