/*
 * Calls the same call-listing endpoint as the full list and returns only how many calls came back,
 * with 0 meaning either no calls or any failure.
 */
using System;

using System.Net.Http;
using TestInfragistics.JSONData;
using Newtonsoft.Json;
using System.Linq;

namespace TestInfragistics.ViewModel
{
    public class CounterCallViewModel
    {

        public int getCount(int IdAssegnatario, string titolo)
        {

            try { 
            using (HttpClient client = new HttpClient())
            {
                String getURL = "http://services.example/api/Chiamate/GetChiamate?idAssegnatario=" + IdAssegnatario.ToString() + "&tipologia=" + titolo;     
                JSONChiamata aux = JsonConvert.DeserializeObject<JSONChiamata>(client.GetStringAsync(getURL).GetAwaiter().GetResult());
                    if (aux != null)
                    {
                        // When the response has no chiamata list, Count throws
                        // ArgumentNullException, and the catch turns that into 0 as well.
                        var counter = aux.chiamata.Count();
                        return counter;
                    }
                    else
                    {
                        return 0;
                    }
                }
               
            }
           
            catch (Exception ex)
            {
                 return 0;
            }
        }




    }
}
