/*
 * Holds one record as public fields and is passed whole to InsertarBono. Every field but one can
 * be set freely. The event type is private: only the constructor sets it and only GetTipoEvento
 * reads it, so it cannot change after construction.
 */
using System;

namespace Dalrazo.Captura.Api.Repositorios.Abstracciones
{
    public class Bono
    {
        public string p_idDalrazo;
        public string p_Empgrupo_cod;
        public string p_Emp_cod;
        public string p_Gpoper_cod;
        public string p_IdExterno;
        private string p_tipo_evento;
        public DateTime? p_Fecha;
        public DateTime? p_HoraInicio;
        public DateTime? p_HoraFin;
        /// <summary>
        /// A plain decimal, so an unset value reads as 0 rather than null, unlike the optional
        /// quantities that follow.
        /// </summary>
        public decimal p_Horas;
        public decimal? p_c_uni1;
        public decimal? p_c_uni2;
        public string p_Gphoratip_cod;
        public string p_Gptrabtip_cod;
        public string p_Gpoftip_cod;
        /// <summary>
        /// A plain int, so this field also defaults to 0 when left unset.
        /// </summary>
        public int p_N_orden;
        public int? p_N_fase;
        public string p_Gpsecc_cod;
        public string p_Gpmaqgrupo_cod;
        public string p_Gpmaq_cod;
        public string p_Obser;
        public string p_Gpderivtip_cod;
        public string p_Gprechcaus_cod;
        public string p_Gaart_cod;
        public string p_Gaalmnom_cod;
        public string p_Lote;
        public string p_Gaubic_cod;
        public string p_Turno;
        public string p_salbonos_sn;
        public string p_cierparcial_sn;

        public Bono (string p_tipo_evento)
        {
            this.p_tipo_evento = p_tipo_evento;
        }

        public string GetTipoEvento ()
        {
            return p_tipo_evento;
        }
    }
}
