/*
 * Holds a user's id, technician id, name, email and role and state flags, wrapped with an error
 * message. Only uteDisattivato can be null.
 */
namespace TestInfragistics.JSONData
{
    public class User
    {
        public bool? uteDisattivato { get; set; }
        public bool uteBloccato { get; set; }
        public int ute_samIdTecnico { get; set; }
        public int uteId { get; set; }
        public bool responsabile { get; set; }
        public bool amministratore { get; set; }
        public string uteNome { get; set; }
        public string uteCognome { get; set; }
        public string uteEmail { get; set; }
    }

    public class JSONUtente
    {
        public User user { get; set; }
        public string messaggioErrore { get; set; }
    }
}
