// Stand-in for the app's REST servers: the data they serve, read from services-data.json at start
// and kept in memory (changes live until the process ends).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace Services
{
    internal class Settore { public int Id { get; set; } public string Nome { get; set; } }

    internal class Utente
    {
        public int uteId { get; set; }
        public int ute_samIdTecnico { get; set; }
        public string uteNome { get; set; }
        public string uteCognome { get; set; }
        public string uteEmail { get; set; }
        public int IdSettore { get; set; }
        public bool responsabile { get; set; }
        public bool amministratore { get; set; }
        public bool uteBloccato { get; set; }
        public bool? uteDisattivato { get; set; }
        public string username { get; set; }
        public string password { get; set; }
    }

    internal class Cliente
    {
        public int Id { get; set; }
        public string Descrizione { get; set; }
        public string CodiceFiscale { get; set; }
        public string PartitaIVA { get; set; }
        public string Responsabile { get; set; }
        public string Indirizzo { get; set; }
        public string Localita { get; set; }
    }

    internal class Macchina
    {
        public int Id { get; set; }
        public string Descrizione { get; set; }
        public int? NumeroPosti { get; set; }
        public bool NonSelezionabile { get; set; }
        public string Targa { get; set; }
        public bool? NonDisponibile { get; set; }
        public short? IdSedeLavoro { get; set; }
        public int? IdAzienda { get; set; }
        public bool? Cancellata { get; set; }
        public DateTime? DataCancellazione { get; set; }
        public string ProvinciaSede { get; set; }
    }

    // Reason of an appointment; the colour is "R, G, B" as the app parses it. ColoreConvalidato, when set,
    // is shown once the appointment is validated.
    internal class Motivo { public int Id { get; set; } public string Descrizione { get; set; } public string Colore { get; set; } public string ColoreConvalidato { get; set; } }

    internal class Stato { public int Id { get; set; } public string Descrizione { get; set; } public bool Chiusa { get; set; } }

    internal class Appuntamento
    {
        public int Id { get; set; }
        public int IdMotivo { get; set; }
        public int? IdCliente { get; set; }
        public string Descrizione { get; set; }
        public DateTime Inizio { get; set; }
        public DateTime Fine { get; set; }
        public string Ubicazione { get; set; }
        public int IdMacchina { get; set; }
        public List<int> Tecnici { get; set; } = new List<int>();   // technician ids (ute_samIdTecnico)
        public bool? Validato { get; set; }
        public string Richiedente { get; set; }
    }

    internal class Chiamata
    {
        public int Id { get; set; }
        public int IdCliente { get; set; }
        public string Richiedente { get; set; }
        public string EmailRichiedente { get; set; }
        public string Telefono { get; set; }
        public string Descrizione { get; set; }
        public int IdStato { get; set; }
        public int IdSettore { get; set; }
        public int IdPriorita { get; set; }
        public int? IdCanale { get; set; }
        public int IdAssegnatario { get; set; }   // technician id
        public DateTime DataSegnalazione { get; set; }
        public DateTime? DataScadenza { get; set; }
        public DateTime DataOperazione { get; set; }
    }

    internal class Store
    {
        // Stored dates belong to this month; at load they move by whole months so that it becomes the current one.
        public string meseBase { get; set; }
        public List<Settore> settori { get; set; }
        public List<Utente> utenti { get; set; }
        public List<Cliente> clienti { get; set; }
        public List<Macchina> macchine { get; set; }
        public List<Motivo> motivi { get; set; }
        public List<Stato> stati { get; set; }
        public List<Appuntamento> appuntamenti { get; set; }
        public List<Chiamata> chiamate { get; set; }

        public static Store Load(string path)
        {
            var store = JsonSerializer.Deserialize<Store>(File.ReadAllText(path),
                new JsonSerializerOptions { ReadCommentHandling = JsonCommentHandling.Skip, AllowTrailingCommas = true });
            var baseMonth = DateTime.ParseExact(store.meseBase, "yyyy-MM", System.Globalization.CultureInfo.InvariantCulture);
            int shift = (DateTime.Today.Year - baseMonth.Year) * 12 + DateTime.Today.Month - baseMonth.Month;
            foreach (var a in store.appuntamenti) { a.Inizio = a.Inizio.AddMonths(shift); a.Fine = a.Fine.AddMonths(shift); }
            foreach (var c in store.chiamate)
            {
                c.DataSegnalazione = c.DataSegnalazione.AddMonths(shift);
                c.DataScadenza = c.DataScadenza?.AddMonths(shift);
                c.DataOperazione = c.DataOperazione.AddMonths(shift);
            }
            return store;
        }

        public Utente Tecnico(int idTecnico) => utenti.FirstOrDefault(u => u.ute_samIdTecnico == idTecnico);

        public string NomeSettore(int id) => settori.FirstOrDefault(s => s.Id == id)?.Nome;

        public static bool Overlaps(DateTime start1, DateTime end1, DateTime start2, DateTime end2) => start1 < end2 && start2 < end1;
    }
}
