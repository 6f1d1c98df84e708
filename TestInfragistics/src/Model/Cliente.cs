/*
 * A plain client record: a numeric id, a description, tax codes, a responsible person and an
 * address. It has no validation or logic.
 */
namespace TestInfragistics.Model
{
    public class Cliente
    {
        public int Id { get; set; }
        public string Descrizione { get; set; }
        public string CodiceFiscale { get; set; }
        public string PartitaIVA { get; set; }
        public string Responsabile { get; set; }
        public string Indirizzo { get; set; }
        public string Localita { get; set; }
    }
}
