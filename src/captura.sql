create table integracion (id serial primary key, idexterno text);

create table bono (id serial primary key, iddalrazo text, empgrupo_cod text, emp_cod text,
gpoper_cod text, idexterno text, tipo_evento text, fecha timestamp, horainicio timestamp,
horafin timestamp, horas numeric, c_uni1 numeric, c_uni2 numeric, gphoratip_cod text,
gptrabtip_cod text, gpoftip_cod text, n_orden int, n_fase int, gpsecc_cod text,
gpmaqgrupo_cod text, gpmaq_cod text, obser text, gpderivtip_cod text, gprechcaus_cod text,
gaart_cod text, gaalmnom_cod text, lote text, gaubic_cod text, turno text, salbonos_sn text,
cierparcial_sn text);

create table consumo_material (id serial primary key, iddalrazo text, idexterno text,
idbono int, fecha timestamp, empgrupo_cod text, emp_cod text, gpoftip_cod text, n_orden int,
n_posic int, gaart_cod text, gaalmnom_cod text, c_uni1 numeric, c_uni2 numeric, n_fase int);

create table lote_material (id serial primary key, iddalrazo text, lote text, gaubic_cod text,
c_uni1 numeric, c_uni2 numeric, idlote text, idmat int references consumo_material (id),
mensaje_error text);
