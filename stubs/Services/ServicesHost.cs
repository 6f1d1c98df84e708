// Stand-in for the app's REST servers (services.example, scheduling.example, servizisam.example):
// the seven endpoints the app calls, served from services-data.json. The app reaches them through
// HTTP_PROXY, so requests arrive in absolute form (GET http://services.example/api/... HTTP/1.1);
// Kestrel routes those on their path, and the host is ignored.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;

namespace Services
{
    public static class ServicesHost
    {
        public const string DataFile = "services-data.json";

        // Builds the stand-in on url (null: from args/configuration) with a fresh copy of the data file.
        // Start it with Run/StartAsync; after StartAsync, app.Urls holds the bound address (also for port 0).
        public static WebApplication Create(string url, params string[] args)
        {
            var builder = WebApplication.CreateBuilder(args);
            if (url != null)
                builder.WebHost.UseUrls(url);
            builder.Logging.AddFilter("Microsoft.AspNetCore", LogLevel.Warning);
            builder.Services.ConfigureHttpJsonOptions(o => o.SerializerOptions.PropertyNamingPolicy = null);
            var app = builder.Build();
            Map(app, Store.Load(Path.Combine(AppContext.BaseDirectory, DataFile)));
            return app;
        }

        static void Map(WebApplication app, Store store)
        {
            // us and pw are Decrypt.Encode of username and password; the stored ones are encoded the same way.
            app.MapGet("/api/User/GetUser", (string us, string pw) =>
            {
                var decrypt = new TestInfragistics.Decrypt.Decrypt();
                lock (store)
                {
                    var user = store.utenti.FirstOrDefault(u => decrypt.Encode(u.username) == us && decrypt.Encode(u.password) == pw);
                    if (user == null)
                        return Results.Ok(new { user = (object)null, messaggioErrore = "Username o password errati." });
                    return Results.Ok(new { user = UserJson(store, user), messaggioErrore = (string)null });
                }
            });

            // the appointments of the month asked, for the technician, the user's sector or everyone.
            app.MapGet("/api/Appuntamento/GetAppuntamentoTecnico", (int u, int t, string tip, int year, int month) =>
            {
                var from = new DateTime(year, month, 1);
                lock (store)
                {
                    var user = store.utenti.FirstOrDefault(x => x.uteId == u);
                    Func<Appuntamento, bool> which = tip switch
                    {
                        "Personale" => a => a.Tecnici.Contains(t),
                        "Settore" => a => user != null && a.Tecnici.Any(id => store.Tecnico(id)?.IdSettore == user.IdSettore),
                        "Tutti" => a => true,
                        _ => null
                    };
                    if (which == null)
                        return Results.Ok(new { appuntamenti = (object)null, messaggioErrore = "Tipologia sconosciuta: " + tip });
                    var list = store.appuntamenti.Where(a => Store.Overlaps(a.Inizio, a.Fine, from, from.AddMonths(1)) && which(a))
                        .OrderBy(a => a.Inizio).Select(a => AppJson(store, a)).ToList();
                    return Results.Ok(new { appuntamenti = list, messaggioErrore = (string)null });
                }
            });

            // stores the validation on the appointment.
            app.MapPost("/api/Appuntamento/PostConvalida", (Convalida log) =>
            {
                lock (store)
                {
                    var a = store.appuntamenti.FirstOrDefault(x => x.Id == log.IdAppuntamento);
                    if (a == null)
                        return Results.NotFound();
                    a.Validato = log.Validato;
                    return Results.Ok();
                }
            });

            // the calls of the assignee, of the assignee's sector, or all of them.
            app.MapGet("/api/Chiamate/GetChiamate", (int idAssegnatario, string tipologia) =>
            {
                lock (store)
                {
                    var tecnico = store.Tecnico(idAssegnatario);
                    Func<Chiamata, bool> which = tipologia switch
                    {
                        "Personale" => c => c.IdAssegnatario == idAssegnatario,
                        "Settore" => c => tecnico != null && c.IdSettore == tecnico.IdSettore,
                        "Totali" => c => true,
                        _ => null
                    };
                    if (which == null)
                        return Results.Ok(new { chiamata = (object)null, messaggioErrore = "Tipologia sconosciuta: " + tipologia });
                    var list = store.chiamate.Where(which).OrderByDescending(c => c.DataSegnalazione).Select(c => CallJson(store, c)).ToList();
                    return Results.Ok(new { chiamata = list, messaggioErrore = (string)null });
                }
            });

            // clients, cars and technicians (the app leaves out blocked, disabled and deleted ones itself).
            app.MapGet("/api/Appuntamento/GetInfoAppuntamento", () =>
            {
                lock (store)
                    return Results.Ok(new { cliente = store.clienti, macchina = store.macchine, tecnici = store.utenti.Select(u => UserJson(store, u)).ToList(), messaggioErrore = (string)null });
            });

            // the cars no appointment books in the period; the dates come as DateTime.ToString() of the device.
            app.MapGet("/api/Appuntamento/GetMacchinaDay", (string DataInizio, string DataFine) =>
            {
                if (!TryParseDate(DataInizio, out var from) || !TryParseDate(DataFine, out var to))
                    return Results.BadRequest();
                lock (store)
                    return Results.Ok(store.macchine.Where(m => !store.appuntamenti.Any(a => a.IdMacchina == m.Id && Store.Overlaps(a.Inizio, a.Fine, from, to))).ToList());
            });

            // a new appointment for its technicians; unknown client 404, overlap with one of theirs 400.
            app.MapPost("/api/Appuntamento/PostAppuntamento", (NuovoAppuntamento n) =>
            {
                lock (store)
                {
                    if (!store.clienti.Any(c => c.Id == n.IdCliente))
                        return Results.NotFound();
                    DateTime start = n.DataInizio.DateTime, end = n.DataFine.DateTime;
                    var tecnici = n.idTecnico.Select(x => x.idTecnico).Distinct().ToList();
                    if (store.appuntamenti.Any(a => a.Tecnici.Intersect(tecnici).Any() && Store.Overlaps(a.Inizio, a.Fine, start, end)))
                        return Results.BadRequest();
                    store.appuntamenti.Add(new Appuntamento
                    {
                        Id = store.appuntamenti.Max(a => a.Id) + 1, IdMotivo = n.idMotivo ?? 1, IdCliente = n.IdCliente, Descrizione = n.Descrizione,
                        Inizio = start, Fine = end, Ubicazione = n.Ubicazione, IdMacchina = n.IdMacchina, Tecnici = tecnici, Richiedente = n.Richiedente
                    });
                    return Results.Ok();
                }
            });
        }

        static object UserJson(Store s, Utente u) => new
        {
            u.uteDisattivato, u.uteBloccato, u.ute_samIdTecnico, u.uteId, u.responsabile, u.amministratore,
            u.uteNome, u.uteCognome, u.uteEmail, settore = s.NomeSettore(u.IdSettore)
        };

        static object AppJson(Store s, Appuntamento a)
        {
            var motivo = s.motivi.FirstOrDefault(m => m.Id == a.IdMotivo) ?? s.motivi[0];
            var tecnici = a.Tecnici.Select(s.Tecnico).Where(t => t != null).ToList();
            return new
            {
                a.Id, a.Descrizione, DataInizio = a.Inizio, DataFine = a.Fine,
                Cliente = s.clienti.FirstOrDefault(c => c.Id == a.IdCliente)?.Descrizione ?? "",
                Macchina = s.macchine.FirstOrDefault(m => m.Id == a.IdMacchina)?.Descrizione ?? "Auto Propria",
                Ubicazione = a.Ubicazione ?? "",
                TecniciPartecipanti = string.Join(", ", tecnici.Select(t => t.uteCognome + " " + t.uteNome)),
                Tecnico = tecnici.Select(t => new { IdUtente = (int?)t.uteId, IdTecnico = (int?)t.ute_samIdTecnico }).ToList(),
                a.Validato,
                Color = a.Validato == true && motivo.ColoreConvalidato != null ? motivo.ColoreConvalidato : motivo.Colore,
                idMotivo = (int?)a.IdMotivo
            };
        }

        static object CallJson(Store s, Chiamata c)
        {
            var stato = s.stati.First(x => x.Id == c.IdStato);
            var tecnico = s.Tecnico(c.IdAssegnatario);
            return new
            {
                c.Id, c.DataSegnalazione, c.DataScadenza, Cliente = s.clienti.First(x => x.Id == c.IdCliente).Descrizione, IdCliente = (int?)c.IdCliente,
                IdSoftware = c.IdSettore, tipoSoftware = s.NomeSettore(c.IdSettore), c.Richiedente, c.EmailRichiedente, c.Telefono, c.Descrizione,
                c.IdStato, Stato = stato.Descrizione, c.IdPriorita, c.IdCanale, NonRisolto = !stato.Chiusa, c.IdAssegnatario,
                IdResponsabile = s.utenti.FirstOrDefault(u => u.responsabile && u.IdSettore == c.IdSettore)?.ute_samIdTecnico ?? 0,
                c.DataOperazione, NomeTecnico = tecnico?.uteNome, CognomeTecnico = tecnico?.uteCognome
            };
        }

        // The device's culture formats the dates; try it, then the app's Italian, then US English and the invariant one.
        static bool TryParseDate(string s, out DateTime date)
        {
            s = s?.Replace('\u202F', ' ');
            foreach (var culture in new[] { CultureInfo.CurrentCulture, new CultureInfo("it-IT"), new CultureInfo("en-US"), CultureInfo.InvariantCulture })
                if (DateTime.TryParse(s, culture, DateTimeStyles.None, out date))
                    return true;
            date = default;
            return false;
        }

        // What the stand-in reads of the app's bodies (AppuntamentoLog, CreaAppuntamento); the rest is ignored.
        public class Convalida { public int IdAppuntamento { get; set; } public bool? Validato { get; set; } }

        public class IdTecnico { public int idTecnico { get; set; } public int idUtente { get; set; } }

        public class NuovoAppuntamento
        {
            public int IdCliente { get; set; }
            public string Richiedente { get; set; }
            public int IdMacchina { get; set; }
            public List<IdTecnico> idTecnico { get; set; }
            public string Descrizione { get; set; }
            public DateTimeOffset DataInizio { get; set; }
            public DateTimeOffset DataFine { get; set; }
            public string Ubicazione { get; set; }
            public int? idMotivo { get; set; }
        }
    }
}
