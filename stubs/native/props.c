/* Stand-in for the fluid property engines behind RefPropInterface.dll, BrineProp.dll and the
   property part of BPHE_Rating.dll, written from the callers in the C# code.
   One simple, self-consistent model shared by all three libraries:
   - refrigerants, steam and gases: corresponding states. Vapour pressure from the Edmister
     relation log10(pc/p) = 7/3 (1+w) (Tc/T - 1); latent heat from Clausius-Clapeyron on that
     relation with dZ = sqrt(1 - p/pc); constant liquid and vapour cp; liquid density from the
     Guggenheim form; vapour density from the Pitzer-Tsonopoulos second virial coefficient;
     zeotropic blends get a dew/bubble glide that closes at the critical point.
     Enthalpy reference: saturated liquid 200 kJ/kg at 0 degC.
   - water: textbook fits (density, cp, Vogel viscosity, conductivity);
   - glycols / ethanol in water: ideal mixing of volume and cp, log mixing of viscosity,
     Filippov rule for conductivity (concentration in mass %);
   - oils: from the ISO VG (or SAE) grade in the name;
   - any other name (also with the "-F" / "-T" the screens append): the user-defined fluid of
     that name in UserDefinedFluids.json, the table the program keeps in the folder handed to
     the engine's initialisation; properties linear in temperature between its points. */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <ctype.h>
#include <sys/stat.h>
#include "props.h"

#define T0 273.15
#define RU 8314.46
#define H0 200e3

static const Fluid fluids[] = {
    /* id, aliases, kind, Tc, pc, w, M, rhoc, cpl, cpv, mul0, Bmu, kl0, muv0, kv0, glide */
    {"Steam", "h2o(g)|r718", K_REF, 647.1, 22064, .344, 18.015, 322, 4200, 2000, 1790, 2150, .56, 9.0, .017, 0},
    {"R134a", "hfc134a", K_REF, 374.21, 4059.3, .327, 102.03, 511.9, 1341, 900, 267, 1068, .092, 10.7, .0116, 0},
    {"R410A.mix", "", K_REF, 344.49, 4901, .296, 72.59, 459.5, 1530, 1150, 145, 1000, .104, 12.5, .0125, .1},
    {"R32", "", K_REF, 351.26, 5782, .277, 52.02, 424, 1780, 1300, 155, 1000, .147, 11.8, .0115, 0},
    {"R407C.mix", "", K_REF, 359.35, 4632, .363, 86.2, 484, 1400, 1000, 200, 1050, .100, 11.5, .012, 7},
    {"R404A.mix", "", K_REF, 345.27, 3735, .293, 97.6, 486.5, 1350, 1000, 180, 1000, .077, 11.0, .0125, .7},
    {"R507A.mix", "r507", K_REF, 343.9, 3705, .286, 98.86, 490.7, 1370, 1020, 175, 1000, .074, 11.1, .0127, 0},
    {"R22", "", K_REF, 369.3, 4990, .221, 86.47, 523.8, 1170, 700, 210, 950, .095, 11.6, .0095, 0},
    {"R23", "", K_REF, 299.29, 4832, .263, 70.01, 526.5, 1400, 800, 120, 900, .090, 12.5, .011, 0},
    {"R717", "ammonia|nh3", K_REF, 405.4, 11333, .253, 17.03, 225, 4600, 2700, 190, 946, .56, 9.1, .023, 0},
    {"R290", "propane", K_REF, 369.89, 4251, .152, 44.1, 220.5, 2450, 1800, 130, 900, .11, 7.5, .016, 0},
    {"R600a", "isobutane", K_REF, 407.8, 3629, .184, 58.12, 225.5, 2300, 1650, 190, 1000, .10, 6.9, .014, 0},
    {"R1234yf", "", K_REF, 367.85, 3382, .276, 114.04, 475.6, 1290, 930, 200, 1000, .072, 10.5, .012, 0},
    {"R1234ze", "r1234ze(e)", K_REF, 382.51, 3635, .313, 114.04, 489, 1330, 900, 260, 1050, .085, 10.3, .011, 0},
    {"CO2", "r744|carbon dioxide", K_REF, 304.13, 7377, .224, 44.01, 467.6, 2500, 1100, 100, 1430, .11, 14.0, .017, 0},
    {"Air.mix", "", K_REF, 132.53, 3786, .035, 28.96, 342.7, 1900, 1006, 170, 500, .14, 17.2, .0243, 0},
    {"Nitrogen", "n2", K_REF, 126.19, 3395.8, .037, 28.01, 313.3, 2000, 1040, 160, 500, .14, 16.6, .024, 0},
    {"Water", "h2o", K_WATER, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0},
    /* solutes: rho20, beta, cp20, dcp/dT, mu20, B, k */
    {"Ethylene glycol", "meg|eg", K_SOL, 1113, 6.5e-4, 2380, 4.5, 21000, 3900, .25, 0, 0, 0, 0, 0, 0},
    {"Propylene glycol", "mpg|pg", K_SOL, 1036, 7.0e-4, 2480, 5.0, 56000, 5800, .20, 0, 0, 0, 0, 0, 0},
    {"Ethanol", "", K_SOL, 789, 1.1e-3, 2440, 8.0, 1200, 1600, .17, 0, 0, 0, 0, 0, 0},
};
#define NFL (int)(sizeof fluids / sizeof fluids[0])

static Fluid oils[16];
static char oilname[16][64];
static int noil;

/* copies min(ln, strlen) characters, trims blanks, lower case, drops a ".mix" suffix */
static void norm(char *d, int n, const char *s, int ln)
{
    int i = 0, j = 0;
    if (!s) s = "";
    if (ln < 0) ln = 0;
    while (j < ln && s[j] && (s[j] == ' ' || s[j] == '\t')) j++;
    for (; j < ln && s[j] && i < n - 1; j++) d[i++] = (char)tolower((unsigned char)s[j]);
    while (i > 0 && (d[i - 1] == ' ' || d[i - 1] == '\t')) i--;
    d[i] = 0;
    if (i > 4 && !strcmp(d + i - 4, ".mix")) d[i - 4] = 0;
}

void fl_name(char *dst, int n, const char *s, int ln) { norm(dst, n, s, ln); }

static int in_list(const char *key, const char *id, const char *alias)
{
    char b[64];
    const char *p = alias;
    norm(b, sizeof b, id, 64);
    if (!strcmp(key, b)) return 1;
    while (p && *p) {
        const char *q = strchr(p, '|');
        int l = q ? (int)(q - p) : (int)strlen(p);
        norm(b, sizeof b, p, l);
        if (!strcmp(key, b)) return 1;
        p = q ? q + 1 : 0;
    }
    return 0;
}

static const Fluid *oil(const char *key)
{
    int i, n = 0;
    const char *p = key;
    double v;
    int iso = !strncmp(key, "hyoil iso", 9), sae = !strncmp(key, "oil sae", 7);
    if (!iso && !sae) return 0;
    for (i = 0; i < noil; i++)
        if (!strcmp(oilname[i], key)) return &oils[i];
    while (*p && !isdigit((unsigned char)*p)) p++;
    while (isdigit((unsigned char)*p)) n = n * 10 + (*p++ - '0');
    if (iso) v = n > 0 ? n : 46;
    else v = n <= 10 ? 32 : n <= 20 ? 68 : n <= 30 ? 100 : n <= 40 ? 150 : 220;
    if (noil == 16) noil = 0;
    strcpy(oilname[noil], key);
    oils[noil] = (Fluid){"oil", "", K_OIL, v, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0};
    return &oils[noil++];
}

/* user-defined fluids: [{"Name", "State", "FluidPoints": [{"ReferenceTemperature" degC,
   "Viscosity" mPa s, "Density" kg/m3, "HeatCapacity" kJ/kgK, "ThermalConductivity" W/mK}]}],
   read again whenever the file changes */
typedef struct { Fluid f; char name[64]; int n; double p[8][5]; } User;
static User users[32];
static int nuser;
static char udir[512];
static struct stat ust;

void fl_dir(const char *loc, int ln)
{
    int i;
    for (i = 0; loc && i < ln && loc[i] && i < (int)sizeof udir - 1; i++) udir[i] = loc[i];
    udir[i] = 0;
    ust.st_size = -1;
}

/* reads the JSON string after the opening quote into d; returns the closing quote */
static char *jstr(char *s, char *d, int n)
{
    int i = 0;
    for (; *s && *s != '"'; s++) {
        if (*s == '\\' && s[1]) s++;
        if (i < n - 1) d[i++] = *s;
    }
    d[i] = 0;
    return s;
}

static void u_load(void)
{
    static const char *keys[] = {"ReferenceTemperature", "Viscosity", "Density", "HeatCapacity", "ThermalConductivity"};
    char path[600], str[256], *txt, *s;
    struct stat sb;
    User *u = 0;
    double *pt = 0;
    int depth = 0, c;
    FILE *fp;
    snprintf(path, sizeof path, "%s%sUserDefinedFluids.json", udir, *udir ? "/" : "");
    if (stat(path, &sb)) { nuser = 0; ust.st_size = -1; return; }
    if (sb.st_size == ust.st_size && sb.st_mtim.tv_sec == ust.st_mtim.tv_sec && sb.st_mtim.tv_nsec == ust.st_mtim.tv_nsec) return;
    ust = sb;
    nuser = 0;
    if (!(fp = fopen(path, "rb")) || !(txt = calloc(sb.st_size + 1, 1))) { if (fp) fclose(fp); return; }
    txt[fread(txt, 1, sb.st_size, fp)] = 0;
    fclose(fp);
    for (s = txt; *s; s++) {
        if (*s == '{' || *s == '[') {
            depth++;
            if (*s == '{' && depth == 2) {
                u = nuser < 32 ? &users[nuser++] : 0;
                if (u) memset(u, 0, sizeof *u), u->f.id = u->name, u->f.alias = "", u->f.kind = K_USER;
            }
            if (*s == '{' && depth == 4) pt = u && u->n < 8 ? u->p[u->n++] : 0;
        } else if (*s == '}' || *s == ']') depth--;
        else if (*s == '"') {
            s = jstr(s + 1, str, sizeof str);
            if (!*s) break;
            while (s[1] == ' ' || s[1] == '\t' || s[1] == '\r' || s[1] == '\n' || s[1] == ':') s++;
            if (depth == 2 && u && !strcmp(str, "Name") && s[1] == '"') {
                s = jstr(s + 2, str, sizeof str);
                norm(u->name, sizeof u->name, str, sizeof str);
                if (!*s) break;
            }
            for (c = 0; c < 5; c++)
                if (depth == 4 && pt && !strcmp(str, keys[c])) pt[c] = strtod(s + 1, 0);
        }
    }
    free(txt);
}

static const Fluid *user(const char *key)
{
    int i, l = (int)strlen(key);
    u_load();
    for (i = 0; i < nuser; i++) {
        const char *b = users[i].name;
        if (users[i].n && (!strcmp(key, b) || (l > 2 && key[l - 2] == '-' && (key[l - 1] == 'f' || key[l - 1] == 't')
                                               && (int)strlen(b) == l - 2 && !strncmp(key, b, l - 2))))
            return &users[i].f;
    }
    return 0;
}

/* property c of the fluid's points at t: linear between them, constant outside */
static double u_at(const User *u, int c, double t)
{
    int i = 0;
    if (u->n < 2 || t <= u->p[0][0]) return u->p[0][c];
    while (i < u->n - 2 && t > u->p[i + 1][0]) i++;
    if (t >= u->p[i + 1][0]) return u->p[i + 1][c];
    return u->p[i][c] + (t - u->p[i][0]) / (u->p[i + 1][0] - u->p[i][0]) * (u->p[i + 1][c] - u->p[i][c]);
}

const Fluid *fl_find(const char *s, int ln)
{
    char key[64];
    int i;
    const Fluid *f;
    norm(key, sizeof key, s, ln);
    for (i = 0; i < NFL; i++)
        if (in_list(key, fluids[i].id, fluids[i].alias)) return &fluids[i];
    f = oil(key);
    return f ? f : user(key);
}

const Fluid *fl_steam(void) { return &fluids[0]; }
int fl_is_steam(const Fluid *f) { return f == &fluids[0]; }
int fl_is_gas(const Fluid *f) { return f && f->kind == K_REF && f->a < 200; }

/* ---------------- water and brines ---------------- */
static double w_rho(double t)
{
    return 1000 * (1 - (t + 288.9414) / (508929.2 * (t + 68.12963)) * (t - 3.9863) * (t - 3.9863));
}
static double w_cp(double t)
{
    double u = t < 0 ? 0 : t > 100 ? 100 : t;
    double c = 4216.9 + u * (-3.0486 + u * (0.079662 + u * (-8.3234e-4 + u * 3.4003e-6)));
    return t > 100 ? c + 3 * (t - 100) : c;
}
static double w_mu(double t) { return 24.14 * pow(10, 247.8 / (t + 133.15)); } /* uPa s */
static double w_k(double t) { return 0.5706 + t * (1.756e-3 - 6.46e-6 * t); }

/* ---------------- refrigerant model ---------------- */
#define TC (f->a)
#define PC (f->b)
static double ed(const Fluid *f) { return 7.0 / 3.0 * (1 + f->c) * log(10.0); }
static double glide(const Fluid *f, double p) { return p < PC ? f->m * (1 - p / PC) : 0; }

double r_pc(const Fluid *f) { return PC; }
double r_tc(const Fluid *f) { return TC - T0; }

static double tbub(const Fluid *f, double p)
{
    if (p >= PC) return TC - T0;
    return TC / (1 - log(p / PC) / ed(f)) - T0;
}

double r_tsat(const Fluid *f, double p, int dew)
{
    if (!(p > 0)) return NAN;
    return tbub(f, p) + (dew ? glide(f, p) : 0);
}

double r_psat(const Fluid *f, double t, int dew)
{
    double T = t + T0, lo, hi;
    int i;
    if (!(T > 0)) return NAN;
    if (T >= TC) return PC;
    if (!dew || f->m == 0) return PC * exp(ed(f) * (1 - TC / T));
    lo = log(PC) - 60;
    hi = log(PC);
    for (i = 0; i < 80; i++) {
        double mid = 0.5 * (lo + hi);
        if (r_tsat(f, exp(mid), 1) > t) hi = mid; else lo = mid;
    }
    return exp(0.5 * (lo + hi));
}

double r_h_liq(const Fluid *f, double t) { return H0 + f->f * t; }
double r_hfg(const Fluid *f, double p)
{
    return p < PC ? RU / f->d * ed(f) * TC * sqrt(1 - p / PC) : 0;
}
double r_hl(const Fluid *f, double p) { return r_h_liq(f, r_tsat(f, p, 0)); }
double r_hv(const Fluid *f, double p) { return r_h_liq(f, r_tsat(f, p, 1)) + r_hfg(f, p); }

double r_h_tp(const Fluid *f, double t, double p)
{
    double tb, td, hl, hv;
    if (!(p > 0)) return NAN;
    if (p > PC) p = PC;
    tb = r_tsat(f, p, 0);
    td = r_tsat(f, p, 1);
    if (t <= tb) return r_h_liq(f, t);
    hl = r_hl(f, p);
    hv = r_hv(f, p);
    if (t >= td) return hv + f->g * (t - td);
    return hl + (t - tb) / (td - tb) * (hv - hl);
}

double r_t_ph(const Fluid *f, double p, double h)
{
    double hl, hv;
    if (!(p > 0)) return NAN;
    if (p > PC) p = PC;
    hl = r_hl(f, p);
    hv = r_hv(f, p);
    if (h <= hl) return (h - H0) / f->f;
    if (h >= hv) return r_tsat(f, p, 1) + (h - hv) / f->g;
    return r_tsat(f, p, 0) + (h - hl) / (hv - hl) * glide(f, p);
}

double r_x_ph(const Fluid *f, double p, double h)
{
    double hl, hv;
    if (!(p > 0)) return NAN;
    if (p >= PC) return h <= r_h_liq(f, TC - T0) ? -1 : 2;
    hl = r_hl(f, p);
    hv = r_hv(f, p);
    return (h - hl) / (hv - hl);
}

double r_rhol(const Fluid *f, double t)
{
    double u = 1 - (t + T0) / TC;
    if (fl_is_steam(f)) return w_rho(t);
    if (u <= 0) return f->e;
    return f->e * (1 + 0.75 * u + 1.75 * cbrt(u));
}

double r_rhov(const Fluid *f, double t, double p)
{
    double T = t + T0, tr = T / TC, pr = p / PC, z, r;
    z = 1 + (0.083 - 0.422 / pow(tr, 1.6) + f->c * (0.139 - 0.172 / pow(tr, 4.2))) * pr / tr;
    if (z < 0.2) z = 0.2;
    r = p * f->d / (z * 8.31446 * T);
    return r < f->e ? r : f->e;
}

static int liquid_ph(const Fluid *f, double p, double h)
{
    return p >= PC ? h <= r_h_liq(f, TC - T0) : r_x_ph(f, p, h) <= 0;
}

double r_rho_ph(const Fluid *f, double p, double h)
{
    double x, t;
    if (!(p > 0)) return NAN;
    x = r_x_ph(f, p, h);
    t = r_t_ph(f, p, h);
    if (p < PC && x > 0 && x < 1) {
        double pp = p;
        return 1 / (x / r_rhov(f, r_tsat(f, pp, 1), pp) + (1 - x) / r_rhol(f, r_tsat(f, pp, 0)));
    }
    return liquid_ph(f, p, h) ? r_rhol(f, t) : r_rhov(f, t, p);
}

double r_mul(const Fluid *f, double t)
{
    if (fl_is_steam(f)) return w_mu(t);
    return f->h * exp(f->i * (1 / (t + T0) - 1 / T0));
}
double r_muv(const Fluid *f, double t) { return f->k * pow((t + T0) / T0, 0.7); }
double r_kl(const Fluid *f, double t)
{
    double r = 1 - 0.6 * t / (TC - T0);
    if (fl_is_steam(f)) return w_k(t);
    return f->j * (r < 0.3 ? 0.3 : r);
}
double r_kv(const Fluid *f, double t) { return f->l * pow((t + T0) / T0, 1.2); }

double r_cp_tp(const Fluid *f, double t, double p)
{
    if (!(p > 0)) return NAN;
    return liquid_ph(f, p, r_h_tp(f, t, p)) ? f->f : f->g;
}

/* ---------------- any fluid, single phase ---------------- */
double st_pdef(const Fluid *f, double t, double p)
{
    if (p > 0) return p;
    if (fl_is_steam(f)) return r_psat(f, t, 1);
    if (fl_is_gas(f)) return 101.325;
    return 0.95 * PC;
}

int st_get(const Fluid *f, double conc, double t, double p, State *s)
{
    double x = conc / 100, T = t + T0;
    if (!f || !(t > -T0)) return 0;
    if (x < 0) x = 0;
    if (x > 1) x = 1;
    switch (f->kind) {
    case K_WATER:
        s->rho = w_rho(t); s->cp = w_cp(t); s->mu = w_mu(t); s->k = w_k(t);
        return 1;
    case K_SOL: {
        double rs = f->a * (1 - f->b * (t - 20)), ks = f->g, kw = w_k(t);
        s->rho = 1 / ((1 - x) / w_rho(t) + x / rs);
        s->cp = (1 - x) * w_cp(t) + x * (f->c + f->d * (t - 20));
        s->mu = exp((1 - x) * log(w_mu(t)) + x * log(f->e * exp(f->f * (1 / T - 1 / 293.15))));
        s->k = (1 - x) * kw + x * ks - 0.72 * x * (1 - x) * fabs(kw - ks);
        return 1;
    }
    case K_OIL:
        s->rho = 875 * (1 - 6.4e-4 * (t - 15));
        s->mu = s->rho * f->a * exp(4000 * (1 / T - 1 / 313.15));
        s->cp = 1800 + 3.62 * t;
        s->k = 0.134 * (1 - 5.4e-4 * t);
        return 1;
    case K_USER: {
        const User *u = (const User *)f;
        s->mu = 1000 * u_at(u, 1, t); s->rho = u_at(u, 2, t); s->cp = 1000 * u_at(u, 3, t); s->k = u_at(u, 4, t);
        return 1;
    }
    default: {
        double pp = st_pdef(f, t, p);
        int liq = !(p <= 0 && fl_is_steam(f)) && t <= r_tsat(f, pp > PC ? PC : pp, 0);
        if (liq) { s->rho = r_rhol(f, t); s->cp = f->f; s->mu = r_mul(f, t); s->k = r_kl(f, t); }
        else { s->rho = r_rhov(f, t, pp); s->cp = f->g; s->mu = r_muv(f, t); s->k = r_kv(f, t); }
        if (fl_is_steam(f) && liq) s->cp = w_cp(t);
        return 1;
    }
    }
}
