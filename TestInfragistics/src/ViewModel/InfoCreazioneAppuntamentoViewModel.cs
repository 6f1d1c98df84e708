/*
 * Loads the data needed to fill in a new appointment: customers, cars and technicians.
 * InfoCreazioneAppuntamento fetches all three in one request and maps them from the JSONData
 * transport types into Model types. It leaves out cancelled cars and blocked or deactivated
 * technicians. AutoOfDay fetches only the cars for a date range. Both car lists begin with a fixed
 * "Auto Propria" entry with Id 0 ahead of the real cars, and both methods block on the HTTP call.
 */
using System;
using System.Collections.Generic;
using TestInfragistics.Model;
using TestInfragistics.JSONData;
using Newtonsoft.Json; //per la deserialize
using System.Net.Http;
using TestInfragistics.Decrypt;
using Macchina = TestInfragistics.Model.Macchina;
using Tecnici = TestInfragistics.Model.Tecnici;

namespace TestInfragistics.ViewModel
{
   public class InfoCreazioneAppuntamentoViewModel
    {

        #region Get info for insert appuntamento

        


        /// <summary>
        /// Returns a filled InfoAppointmentMain on success. Returns one with every member null when
        /// the body deserializes to null, and returns null when anything throws.
        /// </summary>
        public InfoAppointmentMain InfoCreazioneAppuntamento()
        {
            // The outer try covers creating the HttpClient, and the inner try covers the request
            // and the mapping.
            try {
                using (HttpClient client = new HttpClient())
                {

                    try { 
                        // All members start null and each list is assigned only once it is fully
                        // built. A failure partway through returns null, so a half-filled result
                        // never leaves the method.
                        InfoAppointmentMain list = new InfoAppointmentMain();
                        list.cliente = null;
                        list.tecnici = null;
                        list.macchina = null;
                        list.messaggioErrore = null;
                        List<Cliente> listClienti = new List<Cliente>();
                        List<Macchina> listMacchine = new List<Macchina>();
                        List<Tecnici> listTecnici = new List<Tecnici>();
                        String getURL = "http://services.example/api/Appuntamento/GetInfoAppuntamento";

                        //chiamo il webService e leggo la risposta in formato string
                        JSONInfoAppuntamento risposta = JsonConvert.DeserializeObject<JSONInfoAppuntamento>(client.GetStringAsync(getURL).GetAwaiter().GetResult());

                        if (risposta != null)
                        {
                            
                           
                            // A null cliente, macchina or tecnici list in the response throws here
                            // or in the loops below, and the catch turns that into a null result.
                            foreach (Clienti itemCliente in risposta.cliente) {
                                Cliente temp = new Cliente();
                                temp.CodiceFiscale = itemCliente.CodiceFiscale;
                                temp.Descrizione = itemCliente.Descrizione;
                                temp.Id = itemCliente.Id;
                                temp.Indirizzo = itemCliente.Indirizzo;
                                temp.Localita = itemCliente.Localita;
                                temp.PartitaIVA = itemCliente.PartitaIVA;
                                temp.Responsabile = itemCliente.Responsabile;
                                listClienti.Add(temp);

                            }
                            list.cliente = listClienti;




                            // Entry for using one's own car, placed first so it heads the list.
                            // Selecting it yields Id 0.
                            Macchina macchinaTemp = new Macchina();
                            macchinaTemp.Descrizione = "Auto Propria";
                            macchinaTemp.Id = 0;
                            listMacchine.Add(macchinaTemp);
                            
                            foreach (JSONData.Macchina item3 in risposta.macchina)
                            {
                                Macchina temp = new Macchina();
                                // A car is skipped only when Cancellata is true. Any other value
                                // keeps it.
                                if(item3.Cancellata != true)
                                {
                                    temp.Descrizione = item3.Descrizione;
                                    temp.Id = item3.Id;
                                    temp.IdAzienda = item3.IdAzienda;
                                    temp.IdSedeLavoro = item3.IdSedeLavoro;
                                    temp.NonDisponibile = item3.NonDisponibile;
                                    temp.NonSelezionabile = item3.NonSelezionabile;
                                    temp.NumeroPosti = item3.NumeroPosti;
                                    temp.ProvinciaSede = item3.ProvinciaSede;
                                    temp.Targa = item3.Targa;
                                    listMacchine.Add(temp);
                                }

                            }
                            list.macchina = listMacchine;
                            foreach (JSONData.Tecnici item4 in risposta.tecnici)
                            {
                                Tecnici temp = new Tecnici();
                                // A technician is listed only if neither uteBloccato nor
                                // uteDisattivato is true.
                                if(item4.uteBloccato != true)
                                {
                                    if(item4.uteDisattivato != true)
                                    {
                                        temp.ute_samIdTecnico = item4.ute_samIdTecnico;
                                        temp.uteNome = item4.uteNome;
                                        temp.uteCognome = item4.uteCognome;
                                        temp.uteId = item4.uteId;
                                        temp.uteEmail = item4.uteEmail;
                                        temp.settore = item4.settore;
                                        listTecnici.Add(temp);
                                    }
                                   
                                }
                                
                               

                            }
                            list.tecnici = listTecnici;
                            return list;
                        }
                        else
                        {
                            // A null body is not reported as an error: the caller gets a result
                            // whose lists and message are all null.
                            list.messaggioErrore = null;
                            return list;
                        }
                    }catch(Exception ex)
                    {
                        // The caller sees only null, and no detail of the exception leaves the
                        // method.
                        var logg = ex.StackTrace;
                        return null;
                    }

                    
                }
            }catch(Exception ex)
            {
              
                return null;
            }
        }

        /// <summary>
        /// Returns the cars for the range from dataInizio to dataFine, headed by the "Auto Propria"
        /// entry. If the request, the parsing or the mapping fails, it returns the list built so
        /// far, which may hold only that entry. Only a failure outside that, such as creating the
        /// HttpClient, returns null.
        /// </summary>
        public List<Macchina> AutoOfDay (DateTime dataInizio, DateTime dataFine)
        {
            List<Macchina> listAuto = new List<Macchina>();

            Macchina macchinaTemp = new Macchina();
            macchinaTemp.Descrizione = "Auto Propria";
            macchinaTemp.Id = 0;
            listAuto.Add(macchinaTemp);
            try
            {
                using (HttpClient client = new HttpClient())
                {
                    try
                    {

                        // Both dates are formatted with DateTime.ToString, so the text sent
                        // follows the current culture. The dates are appended without URL
                        // escaping.
                        String getURL = "http://services.example/api/Appuntamento/GetMacchinaDay?DataInizio="+dataInizio.ToString()+"&DataFine="+dataFine.ToString();

                        //chiamo il webService e leggo la risposta in formato string
                        List<Macchina> risposta = JsonConvert.DeserializeObject<List<Macchina>>(client.GetStringAsync(getURL).GetAwaiter().GetResult());

                        if (risposta != null)
                        {
                            // The response deserializes straight into Model.Macchina here, unlike
                            // the JSONData type used above. Each kept entry is still copied field
                            // by field, which drops any member not listed, such as Cancellata.
                            foreach (Macchina item3 in risposta)
                            {
                                if (item3.Cancellata != true)
                                {
                                    Macchina temp = new Macchina();
                                    temp.Descrizione = item3.Descrizione;
                                    temp.Id = item3.Id;
                                    temp.IdAzienda = item3.IdAzienda;
                                    temp.IdSedeLavoro = item3.IdSedeLavoro;
                                    temp.NonDisponibile = item3.NonDisponibile;
                                    temp.NonSelezionabile = item3.NonSelezionabile;
                                    temp.NumeroPosti = item3.NumeroPosti;
                                    temp.ProvinciaSede = item3.ProvinciaSede;
                                    temp.Targa = item3.Targa;
                                    listAuto.Add(temp);
                                }

                            }

                            return listAuto;
                        }
                        else
                        {
                            // A null body yields just the own-car entry, the same as an empty
                            // answer.
                            return listAuto;
                        }
                    }
                    catch (Exception ex)
                    {
                        var logg = ex.StackTrace;
                        return listAuto;
                    }


                }
            }
            catch (Exception ex)
            {
                var logg = ex.StackTrace;
                return null;
            }
        }
        #endregion

    }
}
