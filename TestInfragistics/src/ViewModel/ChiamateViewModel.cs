/*
 * Fetches the calls assigned to one assignee for a given category from the web service and turns
 * each returned record into a Chiamata in an observable collection for binding. The request is
 * synchronous because it blocks on GetStringAsync, so the calling thread waits for the whole round
 * trip. A collection comes back only when the response has no error message and a non-null call
 * list. Every other outcome, exceptions included, ends in null.
 */
using System;
using TestInfragistics.Decrypt;
using TestInfragistics.JSONData;
using TestInfragistics.Model;
using Newtonsoft.Json; //per la deserialize
using System.Net.Http;
using System.Collections.ObjectModel;
using Acr.UserDialogs;

namespace TestInfragistics.ViewModel
{
    public class ChiamateViewModel
    {

        /// <summary>
        /// Returns the filled collection, which is empty when the service sends an empty list.
        /// Returns null when the service reports an error, sends nothing usable, or when the
        /// request or the deserialization throws.
        /// </summary>
        public ObservableCollection<Chiamata> GetChiamate(int IdAssegnatario, string titolo)
        {
            
            // Each failure branch records an error text here, but only the collection or null
            // leaves the method.
            ChiamataMain listCall = new ChiamataMain();
            try { 
            using (HttpClient client = new HttpClient())
            {
                // IdAssegnatario and titolo are appended to the query string as they are, with no
                // URL escaping.
                String getURL = "http://services.example/api/Chiamate/GetChiamate?idAssegnatario=" + IdAssegnatario.ToString()+"&tipologia="+titolo;
                ObservableCollection<Chiamata> listChia = new ObservableCollection<Chiamata>();
                // Blocks on the request and deserializes the body in one step. A non-success
                // status makes GetStringAsync throw, and the catch below handles it.
                JSONChiamata aux = JsonConvert.DeserializeObject<JSONChiamata>(client.GetStringAsync(getURL).GetAwaiter().GetResult());
                if (aux != null)
                {
                    if (aux.messaggioErrore != null)
                    {
                        listCall.chiamata = null;
                        listCall.messaggioErrore = aux.messaggioErrore;
                    }
                    else
                    {
                        if (aux.chiamata != null)
                        {
                            // Copies each field from the transport type Call to the model type
                            // Chiamata. A field added to one type reaches the UI only if it is
                            // also copied here.
                            foreach (Call record in aux.chiamata)
                            {
                                Chiamata ch = new Chiamata();
                                ch.Id = record.Id;
                                ch.DataSegnalazione = record.DataSegnalazione;
                                ch.DataScadenza = record.DataScadenza;
                                ch.Cliente = record.Cliente;
                                ch.IdSoftware = record.IdSoftware;
                                ch.IdCliente = record.IdCliente;
                                ch.tipoSoftware = record.tipoSoftware;
                                ch.Richiedente = record.Richiedente;
                                ch.EmailRichiedente = record.EmailRichiedente;
                                ch.Telefono = record.Telefono;
                                ch.Descrizione = record.Descrizione;
                                ch.IdStato = record.IdStato;
                                ch.Stato = record.Stato;
                                ch.IdPriorita = record.IdPriorita;
                                ch.IdCanale = record.IdCanale;
                                ch.NonRisolto = record.NonRisolto;
                                ch.IdAssegnatario = record.IdAssegnatario;
                                ch.IdResponsabile = record.IdResponsabile;
                                ch.DataOperazione = record.DataOperazione;
                                ch.NomeTecnico = record.NomeTecnico;
                                ch.CognomeTecnico = record.CognomeTecnico;
                                listChia.Add(ch);
                            }
                                // Returning inside the using block still disposes the HttpClient.
                                return listChia;
                        }
                        else
                        {
                            listCall.chiamata = null;
                            listCall.messaggioErrore = "Errore servizio";
                        }
                    }
                }
                else
                {
                    listCall.chiamata = null;
                    listCall.messaggioErrore = "Riscontrati problemi di Servizio.";
                }
            }
            }catch(Exception ex)
            {
                listCall.chiamata = null;
                listCall.messaggioErrore = ex.Message;
                return null;
            }
            return null;
        }



      
    }
}
