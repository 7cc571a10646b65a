/* Stand-in for RefPropInterface.dll (entry points declared in PropertiesRef.cs): saturation,
   enthalpy, density, temperature, quality and heat capacity of refrigerants, steam and gases
   from the shared model in props.c. T in degC, p in kPa, h in J/kg. iflag 2 = dew line,
   otherwise bubble line. A pressure <= 0 is read as the critical pressure, as the callers do.
   Unknown names give NaN. */
#include <math.h>
#include "props.h"

static const Fluid *ref(const char *s, int ln)
{
    const Fluid *f = fl_find(s, ln);
    if (f && f->kind == K_WATER) return fl_steam();
    return f && f->kind == K_REF ? f : 0;
}
static double pp(const Fluid *f, double p) { return p > 0 ? p : r_pc(f); }

double CriticalPressureDll(const char *s, int ln)
{
    const Fluid *f = ref(s, ln);
    return f ? r_pc(f) : NAN;
}
double SaturationPressureTDll(const char *s, double *t, int *iflag, int ln)
{
    const Fluid *f = ref(s, ln);
    return f ? r_psat(f, *t, *iflag == 2) : NAN;
}
double SaturationTemperaturePDll(const char *s, double *p, int *iflag, int ln)
{
    const Fluid *f = ref(s, ln);
    return f ? r_tsat(f, pp(f, *p), *iflag == 2) : NAN;
}
double SaturationEnthalpyTDll(const char *s, double *t, int *iflag, int ln)
{
    const Fluid *f = ref(s, ln);
    if (!f) return NAN;
    return *iflag == 2 ? r_hv(f, r_psat(f, *t, 1)) : r_hl(f, r_psat(f, *t, 0));
}
double EnthalpyPQDll(const char *s, double *p, double *q, int ln)
{
    const Fluid *f = ref(s, ln);
    double hl;
    if (!f) return NAN;
    hl = r_hl(f, pp(f, *p));
    return hl + *q * (r_hv(f, pp(f, *p)) - hl);
}
double EnthalpyTPDll(const char *s, double *t, double *p, int ln)
{
    const Fluid *f = ref(s, ln);
    return f ? r_h_tp(f, *t, pp(f, *p)) : NAN;
}
double DensityPHDll(const char *s, double *p, double *h, int ln)
{
    const Fluid *f = ref(s, ln);
    return f ? r_rho_ph(f, pp(f, *p), *h) : NAN;
}
double TemperaturePHDll(const char *s, double *p, double *h, int ln)
{
    const Fluid *f = ref(s, ln);
    return f ? r_t_ph(f, pp(f, *p), *h) : NAN;
}
double QualityPHDll(const char *s, double *p, double *h, int ln)
{
    const Fluid *f = ref(s, ln);
    return f ? r_x_ph(f, pp(f, *p), *h) : NAN;
}
double HeatCapacityTPDll(const char *s, double *t, double *p, int ln)
{
    const Fluid *f = ref(s, ln);
    return f ? r_cp_tp(f, *t, pp(f, *p)) : NAN;
}
