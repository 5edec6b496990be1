-- Stand-in for T-SQL's STR(number, length, decimals), which EF6's SQL Server SQL calls without a schema.
CREATE OR REPLACE FUNCTION public.str(double precision, int, int) RETURNS text
    LANGUAGE sql IMMUTABLE AS $$ SELECT lpad(round($1::numeric, $3)::text, $2) $$;
