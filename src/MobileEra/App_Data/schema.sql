CREATE TABLE IF NOT EXISTS mobiles ("Id" serial PRIMARY KEY, "Model" text, "Rating" integer NOT NULL);
CREATE TABLE IF NOT EXISTS users ("Id" serial PRIMARY KEY, "Email" text, "Password" text, type text);
