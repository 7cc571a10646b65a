/* Stand-in for the fluid property engines behind RefPropInterface.dll, BrineProp.dll and the
   property part of BPHE_Rating.dll: one shared, simple and self-consistent model (see props.c),
   plus the user-defined fluids the program keeps in UserDefinedFluids.json. */
#ifndef PROPS_H
#define PROPS_H

enum { K_REF, K_WATER, K_SOL, K_OIL, K_USER };

typedef struct Fluid {
    const char *id, *alias;     /* alias: '|'-separated, compared case-insensitively */
    int kind;
    /* K_REF: critical point [K, kPa], acentric factor, molar mass [g/mol], critical density,
       liquid and vapour cp [J/kgK], liquid viscosity at 0 degC [uPa s] and its activation
       temperature [K], liquid conductivity at 0 degC, vapour viscosity and conductivity at
       0 degC, temperature glide at low pressure [K].
       K_SOL (solute in water): rho20, beta, cp20, dcp/dT, mu20 [uPa s], B [K], k.
       K_OIL: a = kinematic viscosity at 40 degC [cSt]. */
    double a, b, c, d, e, f, g, h, i, j, k, l, m;
} Fluid;

const Fluid *fl_find(const char *s, int ln);
void fl_dir(const char *loc, int ln);
void fl_name(char *dst, int n, const char *s, int ln);
const Fluid *fl_steam(void);
int fl_is_steam(const Fluid *f);
int fl_is_gas(const Fluid *f);

/* refrigerant model, T in degC, p in kPa, h in J/kg */
double r_pc(const Fluid *f);
double r_tc(const Fluid *f);
double r_psat(const Fluid *f, double t, int dew);
double r_tsat(const Fluid *f, double p, int dew);
double r_hl(const Fluid *f, double p);
double r_hv(const Fluid *f, double p);
double r_hfg(const Fluid *f, double p);
double r_h_tp(const Fluid *f, double t, double p);
double r_h_liq(const Fluid *f, double t);
double r_t_ph(const Fluid *f, double p, double h);
double r_x_ph(const Fluid *f, double p, double h);
double r_rho_ph(const Fluid *f, double p, double h);
double r_rhol(const Fluid *f, double t);
double r_rhov(const Fluid *f, double t, double p);
double r_mul(const Fluid *f, double t);
double r_muv(const Fluid *f, double t);
double r_kl(const Fluid *f, double t);
double r_kv(const Fluid *f, double t);
double r_cp_tp(const Fluid *f, double t, double p);

/* single-phase state of any accepted fluid: conc in %, p in kPa (<= 0: not given) */
typedef struct { double rho, cp, mu, k; } State;
int st_get(const Fluid *f, double conc, double t, double p, State *s);
double st_pdef(const Fluid *f, double t, double p);
#endif
