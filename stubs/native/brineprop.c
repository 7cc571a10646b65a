/* Stand-in for BrineProp.dll: water, glycol and ethanol solutions (concentration in mass %),
   oils (ISO VG / SAE grade from the name), steam and gases (ideal-gas-like cp), from the shared
   model in props.c. Liquids ignore the pressure; steam without a pressure is saturated vapour,
   a gas without one is at 101.325 kPa. Other names are the user-defined fluids of
   UserDefinedFluids.json in the folder given to InitializeBrinePropDll; unknown names give NaN. */
#include <math.h>
#include "props.h"

void InitializeBrinePropDll(const char *loc, int ln) { fl_dir(loc, ln); }

static int get(const char *s, int ln, double conc, double t, double p, State *st)
{
    return st_get(fl_find(s, ln), conc, t, p, st);
}

double SpecificVolumeDll(const char *s, double *conc, double *t, double *p, int ln)
{
    State st;
    return get(s, ln, *conc, *t, *p, &st) ? 1 / st.rho : NAN;
}
double SpecificHeatDll(const char *s, double *conc, double *p, double *t, int ln)
{
    State st;
    return get(s, ln, *conc, *t, *p, &st) ? st.cp : NAN;
}
double BrineConductivityDll(const char *s, double *conc, double *p, double *t, int ln)
{
    State st;
    return get(s, ln, *conc, *t, *p, &st) ? st.k : NAN;
}
double BrineViscosityDll(const char *s, double *conc, double *p, double *t, int ln)
{
    State st;
    return get(s, ln, *conc, *t, *p, &st) ? st.mu : NAN;   /* uPa s */
}
double SteamLatentHeatDll(double t)
{
    const Fluid *f = fl_steam();
    return r_hfg(f, r_psat(f, t, 1));
}
