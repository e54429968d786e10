/*
 * Plain record of public fields passed to InsertarConsumo; unset strings and nullable fields stay
 * null, while p_N_orden, a plain int, defaults to 0.
 */
using System;

namespace Dalrazo.Captura.Api.Repositorios.Abstracciones
{
    public class ConsumoMaterial
    {
        public string p_idDalrazo;
        public string p_IdExterno;
        public int? p_IdBono;
        public DateTime? p_Fecha;
        public string p_Empgrupo_cod;
        public string p_Emp_cod;
        public string p_gpoftip_cod;
        public int p_N_orden;
        public int? p_N_posic;
        public string p_Gaart_cod;
        public string p_Gaalmnom_cod;
        public decimal? p_c_uni1;
        public decimal? p_c_uni2;
        public int? p_N_fase;
    }
}
