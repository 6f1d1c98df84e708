/*
 * Logs a user in against the web service and returns a UtenteLogin that holds either the user data
 * or an error message. Both credentials pass through Decrypt.Encode and then URL encoding before
 * going into the GET query. The response is accepted only when it has no server error message and
 * carries a user who is neither blocked nor deactivated. Every failure, exceptions included, comes
 * back as a UtenteLogin with a null utente and a message, never as null.
 */
using System;
using TestInfragistics.Decrypt;
using TestInfragistics.JSONData;
using TestInfragistics.Model;
using Newtonsoft.Json; //per la deserialize
using System.Net.Http;
using System.Web;

namespace TestInfragistics.ViewModel
{
    public class LoginViewModel
    {
        /// <summary>
        /// Login forwards to AsyncLogin, which runs synchronously, so both block the caller until
        /// the request ends.
        /// </summary>
        public UtenteLogin Login(String username, String password)
        {
            return AsyncLogin(username, password);
        }
        public UtenteLogin AsyncLogin(String username, String password)
        {
            Decrypt.Decrypt decrypt = new Decrypt.Decrypt();

            var base64UserName = decrypt.Encode(username);
            var base64Password = decrypt.Encode(password);


            UtenteLogin uteT = new UtenteLogin();
            Utente u = null;
            uteT.messaggioErrore = null;
            try
            {
                using (HttpClient client = new HttpClient())
                {

                    // URL encoding stops characters in the encoded values from being read as
                    // query-string syntax.
                    var urlEncodeBase64Unit = HttpUtility.UrlEncode(base64UserName);
                    var urlEncodeBase64Pass = HttpUtility.UrlEncode(base64Password);
                    String getURL = "http://services.example/api/User/GetUser?us=" + urlEncodeBase64Unit + "&pw=" + urlEncodeBase64Pass;



                    //chiamo il webService e leggo la risposta in formato string
                    JSONUtente risposta = JsonConvert.DeserializeObject<JSONUtente>(client.GetStringAsync(getURL).GetAwaiter().GetResult());
                    if (risposta != null)
                    {
                        // A server error message takes precedence over any user data in the same
                        // response.
                        if(risposta.messaggioErrore != null)
                        {
                            uteT.utente = null;
                            uteT.messaggioErrore = risposta.messaggioErrore;
                        }
                        else
                        {
                            // A missing user gets the same message as a blocked or deactivated
                            // one.
                            if (risposta.user == null || risposta.user.uteBloccato == true || risposta.user.uteDisattivato == true)
                            {
                                uteT.utente = null;
                                uteT.messaggioErrore = "Utente Bloccato o Disattivato.";
                            }
                            else
                            {
                                // Only the listed fields are copied from the transport user into
                                // Utente.
                                u = new Utente();
                                u.ute_samIdTecnico = risposta.user.ute_samIdTecnico;
                                u.uteId = risposta.user.uteId;
                                u.uteBloccato = risposta.user.uteBloccato;
                                u.uteDisattivato = risposta.user.uteDisattivato;
                                u.responsabile = risposta.user.responsabile;
                                u.amministratore = risposta.user.amministratore;
                                u.uteNome = risposta.user.uteNome;
                                u.uteCognome = risposta.user.uteCognome;
                                u.uteEmail = risposta.user.uteEmail;
                                uteT.utente = u;
                            }
                        }

                       
                       
                    }
                    else
                    {
                        uteT.utente = null;
                        uteT.messaggioErrore = "Riscontrati problemi di Accesso.";
                    }

                }
            }
            catch (Exception ex)
            {
                uteT.utente = null;
                // The exception's own message is passed to the caller as the error text.
                uteT.messaggioErrore = ex.Message;
                return uteT;
            }

            return uteT;
        }
    }



}
