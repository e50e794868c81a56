-- The tables of data stores Acta (Agente) and Default (UserCustomizations, the users' stored state).
CREATE TABLE IF NOT EXISTS Agente (
	tbCountry char(3) NOT NULL,
	AgenteCodigo integer NOT NULL,
	AgenteRazonSocial varchar(100),
	AgenteRut numeric(10),
	AgenteDireccion varchar(100),
	AgenteComuna varchar(40),
	AgenteCiudad varchar(40),
	AgenteTelefono varchar(20),
	AgenteNombreCorto varchar(40),
	AgenteCorreo varchar(100),
	AgenteEstado smallint,
	AgenteVentaAcc varchar(40),
	PRIMARY KEY (tbCountry, AgenteCodigo)
);

CREATE TABLE IF NOT EXISTS UserCustomizations (
	UserCustomizationsId varchar(100) NOT NULL,
	UserCustomizationsKey varchar(200) NOT NULL,
	UserCustomizationsValue text NOT NULL,
	PRIMARY KEY (UserCustomizationsId, UserCustomizationsKey)
);
