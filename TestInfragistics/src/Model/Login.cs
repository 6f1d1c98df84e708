namespace TestInfragistics.Model{
    public class Login
    {
       /// <summary>
       /// Elemento disattivato
       /// </summary>
       public bool? uteDisattivato { get; set; }
       /// <summary>
       /// elemento bloccato
       /// </summary>
       public bool uteBloccato { get; set; }
       /// <summary>
       /// Id del tecnico come utente
       /// </summary>
       public int ute_samIdTecnico { get; set; }
       /// <summary>
       /// Id dell'utente loggato
       /// </summary>
       public int uteId { get; set; }
       /// <summary>
       /// Responsabile se true altrimenti tecnico
       /// </summary>
       public bool responsabile { get; set; }
       /// <summary>
       /// Amministratore
       /// </summary>
       public bool amministratore { get; set; }
    }
}
