/*
 * Sends a new appointment to the web service as JSON and reports the outcome as a bool. The start
 * time is first converted to local time and the technician list is copied. A fresh
 * CreaAppuntamento is then built as the request body. The HTTP status of the POST decides the
 * result, and two statuses also show the user a timed error dialog.
 */
using Acr.UserDialogs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using TestInfragistics.JSONData;
using TestInfragistics.Model;

namespace TestInfragistics.ViewModel
{
    public class CreaAppuntamentoViewModel
    {
        

        [Obsolete]
        public bool PostAppuntamento (CreaAppuntamento app)
        {
            List<IdTecnico> lista = new List<IdTecnico>();

            try
            {
                var time = System.TimeZone.CurrentTimeZone;
                // Converts DataInizio with the current time zone of the process before it feeds
                // both Init and the serialized DataInizio.
                app.DataInizio = time.ToLocalTime(app.DataInizio);
                foreach (IdTecnico item in app.idTecnico)
                {
                    lista.Add(item);
                }





                // Init and Finish carry the dates as text made by ToString, so their format
                // follows the current culture. DataInizio and DataFine are sent as DateTime values
                // after ToLocalTime.
                var json = new StringContent(
                    Newtonsoft.Json.JsonConvert.SerializeObject(new CreaAppuntamento 
                                            {
                                                Init = app.DataInizio.ToString(),
                                                Finish = app.DataFine.ToString(),
                                                DataInizio = app.DataInizio.ToLocalTime(),
                                                DataFine = app.DataFine.ToLocalTime(),
                                                IdCliente = app.IdCliente,
                                                Cliente = app.Cliente,
                                                Richiedente = app.Richiedente,
                                                Descrizione = app.Descrizione,
                                                idMotivo = app.idMotivo,
                                                IdMacchina = app.IdMacchina,
                                                Ubicazione = app.Ubicazione,
                                                IdUtente = app.IdUtente,
                                                idTecnico = lista
                                            }), 
                                            Encoding.UTF8, "application/json");





                using (HttpClient client = new HttpClient())
                {
                    // Only the status code is read, and the response body is ignored.
                    var result = client.PostAsync("http://services.example/api/Appuntamento/PostAppuntamento", json).GetAwaiter().GetResult().StatusCode;

                    if(result == HttpStatusCode.OK)
                    {
                        return true;
                    }
                    else if (result == HttpStatusCode.NotFound)
                    {
                        // The error dialog closes by itself after 2000 ms.
                        UserDialogs.Instance.ShowError($"Impossibile Creare appuntamento in questo momento, riprovare più tardi", 2000);
                        return false;
                    }
                    else if (result == HttpStatusCode.BadRequest)
                    {
                        // A 400 answer is taken to mean an overlap with an existing appointment in
                        // the chosen time slot.
                        UserDialogs.Instance.ShowError($"Hai già un appuntamento nella fascia oraria da te scelta", 2000);
                        return false;
                    }
                    else
                    {
                        return false;
                    }

                }
            }
            catch (Exception ex)
            {
                 
                // Hides any loading indicator shown by the caller, so the UI is not left waiting
                // after a failure.
                UserDialogs.Instance.HideLoading();
                return false;
            }

        }
    }
}
