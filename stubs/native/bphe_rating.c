/* Stand-in for BPHE_Rating.dll, written from its callers (HeatExchangerSolver.cs and the rating,
   design and pressure-drop code that calls it). Units: degC, kPa, kg/s, W, J/kg, uPa s.
   Plate data come from the files HeatExchangerSolver.PrepareBPHERating writes (Base64 lines):
   bpherating.txt sections Channel, Cond, Evap, EvapCond, Plate, PlateWithDist, Pri, and
   kapcurve.csv, Meb.csv (column layout: IxsaTia/database/BPHERatingDatabase.sql).
   Physics: heat balance per side; duty split into slices along the plate, each slice rated with
   its log-mean temperature difference and local overall U (so desuperheating, condensing,
   subcooling, evaporating and superheating zones, glide and internal pinches are handled);
   single phase: Martin (VDI) chevron correlation for friction and Nusselt number;
   evaporation: Liu-Winterton with Cooper pool boiling; condensation: Shah; two-phase friction:
   Lockhart-Martinelli with Chisholm's C. Margin = (clean U / required U - 1) x 100; fouling is
   left to the callers. Single-phase sides may also be user-defined fluids (UserDefinedFluids.json
   in the folder given to InitializeDLL, see props.c). A temperature cross, an unknown fluid or
   plate gives a NaN margin.
   xplateRC is not used. */
#include <math.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include "props.h"

#define NS 100
#define PUT(p, v) do { if (p) *(p) = (v); } while (0)

/* ---------------- tables ---------------- */
typedef struct { char code[32]; double area, w, l, depth, port, thick, enl; char mat[32]; } PlateRow;
typedef struct { char code[32], ch[8]; double ang; } ChanRow;
typedef struct { char key[32]; double c1, c2, c3; } KeyRow;
typedef struct { double x, y; char key[32]; } Pt;

static PlateRow plates[128];
static ChanRow chans[512];
static KeyRow evap[32], cond[32], evcd[32], dist[128], pri[128];
static Pt kap[128], meb[64];
static int npl, nch, nev, ncd, nec, ndi, npr, nkap, nmeb, loaded;

static void key(char *d, const char *s, int ln) { fl_name(d, 32, s, ln); }

static int b64(const char *in, char *out)
{
    int v = 0, bits = 0, n = 0;
    for (; *in; in++) {
        const char *p = strchr("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/", *in);
        if (!p) continue;
        v = (v << 6) | (int)(p - "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/");
        bits += 6;
        if (bits >= 8) { bits -= 8; out[n++] = (char)((v >> bits) & 255); }
    }
    out[n] = 0;
    return n;
}

static int split(char *s, char **f, int max)
{
    int n = 0;
    f[n++] = s;
    for (; *s && n < max; s++)
        if (*s == ',') { *s = 0; f[n++] = s + 1; }
    return n;
}

static FILE *open_in(const char *dir, const char *name)
{
    char path[1024];
    snprintf(path, sizeof path, "%s/%s", dir, name);
    return fopen(path, "r");
}

static void add_row(const char *sec, char **f, int n)
{
    KeyRow *k = 0;
    if (!strcmp(sec, "Plate") && n >= 9 && npl < 128) {
        PlateRow *p = &plates[npl++];
        key(p->code, f[0], 32);
        p->area = atof(f[1]); p->w = atof(f[2]); p->l = atof(f[3]); p->depth = atof(f[4]);
        p->port = atof(f[5]); p->thick = atof(f[6]); p->enl = atof(f[7]);
        key(p->mat, f[8], 32);
    } else if (!strcmp(sec, "Channel") && n >= 3 && nch < 512) {
        key(chans[nch].code, f[0], 32);
        key(chans[nch].ch, f[1], 8);
        chans[nch++].ang = atof(f[2]);
    }
    else if (!strcmp(sec, "Evap") && nev < 32) k = &evap[nev++];
    else if (!strcmp(sec, "Cond") && ncd < 32) k = &cond[ncd++];
    else if (!strcmp(sec, "EvapCond") && nec < 32) k = &evcd[nec++];
    else if (!strcmp(sec, "PlateWithDist") && ndi < 128) k = &dist[ndi++];
    else if (!strcmp(sec, "Pri") && npr < 128) k = &pri[npr++];
    if (k) {
        key(k->key, f[0], 32);
        k->c1 = n > 1 ? atof(f[1]) : 0; k->c2 = n > 2 ? atof(f[2]) : 0; k->c3 = n > 3 ? atof(f[3]) : 0;
    }
}

/* kapcurve.csv: Material, T [degC], k [mW/(m K)]; Meb.csv: plates, efficiency [per mille].
   Whole numbers, so the culture-dependent formatting of these two files cannot split them. */
static int load_pts(const char *dir, const char *name, Pt *pt, int max, int haskey)
{
    char line[4096], buf[4096], *f[8];
    int n = 0;
    FILE *fp = open_in(dir, name);
    if (!fp) return -1;
    while (fgets(line, sizeof line, fp) && n < max) {
        int k = (b64(line, buf), split(buf, f, 8));
        if (k < 2 + haskey) continue;
        pt[n].x = atof(f[haskey]);
        pt[n].y = atof(f[haskey + 1]);
        key(pt[n].key, haskey ? f[0] : "", 32);
        if (n && pt[n].x == pt[n - 1].x && !strcmp(pt[n].key, pt[n - 1].key)) continue;
        n++;
    }
    fclose(fp);
    return n;
}

static void load(const char *dir)
{
    char line[4096], buf[4096], sec[32] = "", *f[16];
    int n;
    FILE *fp = open_in(dir, "bpherating.txt");
    if (fp) {
        npl = nch = nev = ncd = nec = ndi = npr = 0;
        while (fgets(line, sizeof line, fp)) {
            b64(line, buf);
            if (!strcmp(buf, "!end")) break;
            if (buf[0] == '#') { snprintf(sec, sizeof sec, "%s", buf[1] == ',' ? buf + 2 : ""); continue; }
            n = split(buf, f, 16);
            add_row(sec, f, n);
        }
        fclose(fp);
    }
    if ((n = load_pts(dir, "kapcurve.csv", kap, 128, 1)) >= 0) nkap = n;
    if ((n = load_pts(dir, "Meb.csv", meb, 64, 0)) >= 0) nmeb = n;
    loaded = 1;
}

static void ensure(void) { if (!loaded) load("."); }

void InitializeDLL(const char *loc, int ln)
{
    char dir[1024];
    int i;
    for (i = 0; loc && i < ln && loc[i] && i < (int)sizeof dir - 1; i++) dir[i] = loc[i];
    dir[i] = 0;
    fl_dir(dir, i);
    load(i ? dir : ".");
}

static const KeyRow *find_key(const KeyRow *t, int n, const char *k)
{
    int i;
    for (i = 0; i < n; i++) if (!strcmp(t[i].key, k)) return &t[i];
    for (i = 0; i < n; i++) if (!strcmp(t[i].key, "*")) return &t[i];
    return 0;
}

/* linear interpolation over points with the given key, clamped at the ends */
static double interp(const Pt *p, int n, const char *k, double x, double dflt)
{
    int i, last = -1;
    for (i = 0; i < n; i++) {
        if (strcmp(p[i].key, k)) continue;
        if (x <= p[i].x) {
            if (last < 0) return p[i].y;
            return p[last].y + (x - p[last].x) / (p[i].x - p[last].x) * (p[i].y - p[last].y);
        }
        last = i;
    }
    return last < 0 ? dflt : p[last].y;
}

/* ---------------- geometry ---------------- */
typedef struct { double ap, w, l, b, dh, dp, t, phi; const PlateRow *pl; } Geo;

static double ang1(const char *code, const char *ch)
{
    int i;
    for (i = 0; i < nch; i++) if (!strcmp(chans[i].code, code) && !strcmp(chans[i].ch, ch)) return chans[i].ang;
    for (i = 0; i < nch; i++) if (!strcmp(chans[i].code, "*") && !strcmp(chans[i].ch, ch)) return chans[i].ang;
    return NAN;
}

/* whole channel name first, otherwise the mean over its letters (mixed channels HL, MH, ...) */
static double angle(const char *code, const char *ch)
{
    double a = ang1(code, ch), s = 0;
    int n = 0;
    char one[2] = {0, 0};
    if (!isnan(a) || !*ch) return a;
    for (; *ch; ch++) {
        one[0] = *ch;
        a = ang1(code, one);
        if (!isnan(a)) { s += a; n++; }
    }
    return n ? s / n : NAN;
}

static int geo(Geo *g, const char *pt, int lp, const char *ch, int lc, const char *ch2, int lc2)
{
    char code[32], c1[32], c2[32];
    double a;
    int i;
    ensure();
    key(code, pt, lp);
    key(c1, ch, lc);
    key(c2, ch2, lc2);
    for (i = 0; i < npl && strcmp(plates[i].code, code); i++) ;
    if (i == npl) return 0;
    g->pl = &plates[i];
    a = angle(code, c1);
    if (*c2) a = 0.5 * (a + angle(code, c2));
    if (isnan(a) || g->pl->area <= 0 || g->pl->w <= 0 || g->pl->depth <= 0 || g->pl->enl <= 0) return 0;
    g->phi = a * M_PI / 180;
    g->ap = g->pl->area;
    g->w = g->pl->w;
    g->l = g->pl->l;
    g->b = g->pl->depth * 1e-3;
    g->dh = 2 * g->b / g->pl->enl;
    g->dp = g->pl->port * 1e-3;
    g->t = g->pl->thick * 1e-3;
    return 1;
}

static double kwall(const Geo *g, double t)
{
    return interp(kap, nkap, g->pl->mat, t, 16000) * 1e-3;
}

/* ---------------- correlations ---------------- */
/* Martin: Darcy friction factor of a chevron channel (laminar and turbulent branches joined by
   taking the larger value, so the result is continuous in Re) */
static double xi_m(double re, double phi)
{
    double x0, x1, c = cos(phi), r;
    if (re < 1e-3) re = 1e-3;
    x0 = 64 / re;
    if (re > 100) x0 = fmax(x0, pow(1.8 * log10(re) - 1.5, -2));
    x1 = fmax(597 / re + 3.85, 39 / pow(re, 0.289));
    r = c / sqrt(0.045 * tan(phi) + 0.09 * sin(phi) + x0 / c) + (1 - c) / sqrt(3.8 * x1);
    return 1 / (r * r);
}

static double alpha_sp(const Geo *g, double G, const State *s, double muw)
{
    double re = G * g->dh / (s->mu * 1e-6), pr = s->cp * s->mu * 1e-6 / s->k;
    double nu = 0.122 * cbrt(pr) * pow(s->mu / muw, 1 / 6.0) * pow(xi_m(re, g->phi) * re * re * sin(2 * g->phi), 0.374);
    return nu * s->k / g->dh;
}

/* channel pressure drop over the full plate length, one pass [Pa] */
static double dp_sp(const Geo *g, double G, double rho, double mu)
{
    return xi_m(G * g->dh / (mu * 1e-6), g->phi) * g->l / g->dh * G * G / (2 * rho);
}

typedef struct { double p, pr, M, rl, rv, ml, mv, kl, cpl, hfg; } Sat;

static void sat(const Fluid *f, double p, Sat *s)
{
    double tb = r_tsat(f, p, 0), td = r_tsat(f, p, 1);
    s->p = p; s->pr = p / r_pc(f); s->M = f->d;
    s->rl = r_rhol(f, tb); s->rv = r_rhov(f, td, p);
    s->ml = r_mul(f, tb); s->mv = r_muv(f, td); s->kl = r_kl(f, tb);
    s->cpl = fl_is_steam(f) ? 4200 : f->f; s->hfg = r_hfg(f, p);
}

static double h_lo(const Geo *g, double G, const Sat *s)
{
    State l = {s->rl, s->cpl, s->ml, s->kl};
    return alpha_sp(g, G, &l, s->ml);
}

static double a_evap(const Geo *g, double G, double x, double q, const Sat *s, const char *ch)
{
    const KeyRow *k = find_key(evap, nev, ch);
    double C = k ? k->c1 : 55, n = k ? k->c2 : 0.67, prl = s->cpl * s->ml * 1e-6 / s->kl;
    double F = pow(1 + x * prl * (s->rl / s->rv - 1), 0.35);
    double S = 1 / (1 + 0.055 * pow(F, 0.1) * pow(G * g->dh / (s->ml * 1e-6), 0.16));
    double hnb = C * pow(s->pr, 0.12) * pow(-log10(s->pr), -0.55) / sqrt(s->M) * pow(q, n);
    double hc = F * h_lo(g, G, s);
    return sqrt(hc * hc + S * hnb * S * hnb);
}

static double a_cond(const Geo *g, double G, double x, const Sat *s, const char *ch)
{
    const KeyRow *k = find_key(cond, ncd, ch);
    double C = k ? k->c1 : 3.8, e = k ? k->c2 : 0.38;
    return h_lo(g, G, s) * (pow(1 - x, 0.8) + C * pow(x, 0.76) * pow(1 - x, 0.04) / pow(s->pr, e));
}

static double dp_tp(const Geo *g, double G, double x, const Sat *s, const char *ch)
{
    const KeyRow *k = find_key(evcd, nec, ch);
    double C = k ? k->c1 : 20, dl = 0, dv = 0;
    if (x < 1) dl = dp_sp(g, G * (1 - x), s->rl, s->ml);
    if (x > 0) dv = dp_sp(g, G * x, s->rv, s->mv);
    return dl + C * sqrt(dl * dv) + dv;
}

/* ---------------- streams ---------------- */
enum { S_LIQ, S_REF, S_STEAM };

typedef struct {
    const Fluid *f; double conc, p; int kind;
    double tin, tout, hin, hout, m;
    double ncp; int np;                 /* channels per pass, passes */
    Geo g; char ch[32];
    Sat sat; State st; double G, a0, muw;
    double areq, isum, tsum, twsum, dpsum;
    /* results */
    double dp, dpc, dpdis, vpin, vpout, vch, re, alpha, tw, tave, etw, ntu;
} Side;

static int side_liq(Side *s, const char *name, int ln, double conc, double p, double tin, double tout)
{
    memset(s, 0, sizeof *s);
    if (!(s->f = fl_find(name, ln))) return 0;
    s->conc = conc; s->tin = tin; s->tout = tout;
    if (s->f->kind != K_REF) { s->kind = S_LIQ; return 1; }
    if (fl_is_steam(s->f)) { s->kind = S_STEAM; s->p = r_psat(s->f, tin, 1); return 1; }
    s->kind = S_REF;
    s->p = st_pdef(s->f, tin, p);
    s->hin = r_h_tp(s->f, tin, s->p);
    s->hout = r_h_tp(s->f, tout, s->p);
    return 1;
}

static int side_ref(Side *s, const char *name, int ln, double p, double hin, double hout)
{
    memset(s, 0, sizeof *s);
    s->f = fl_find(name, ln);
    if (s->f && s->f->kind == K_WATER) s->f = fl_steam();
    if (!s->f || s->f->kind != K_REF) return 0;
    s->kind = S_REF; s->p = p; s->hin = hin; s->hout = hout;
    s->tin = r_t_ph(s->f, p, hin);
    s->tout = r_t_ph(s->f, p, hout);
    return 1;
}

static double side_t(const Side *s, double u)
{
    if (s->kind == S_LIQ) return s->tin + u * (s->tout - s->tin);
    if (s->kind == S_STEAM) return s->tin;
    return r_t_ph(s->f, s->p, s->hin + u * (s->hout - s->hin));
}

/* single-phase state of a refrigerant stream at enthalpy h (two-phase: saturated liquid) */
static void ref_state(const Side *s, double h, State *st)
{
    const Fluid *f = s->f;
    double t = r_t_ph(f, s->p, h), x = r_x_ph(f, s->p, h);
    int liq = s->p < r_pc(f) ? x < 1 : h <= r_h_liq(f, r_tc(f));
    if (liq) { st->rho = r_rhol(f, t); st->cp = f->f; st->mu = r_mul(f, t); st->k = r_kl(f, t); }
    else { st->rho = r_rhov(f, t, s->p); st->cp = f->g; st->mu = r_muv(f, t); st->k = r_kv(f, t); }
}

static int two_phase(const Side *s, double h, double *x)
{
    *x = r_x_ph(s->f, s->p, h);
    return s->p < r_pc(s->f) && *x > 0 && *x < 1;
}

static double side_a(const Side *s, double u, double q)
{
    double h, x;
    State st;
    if (s->kind != S_REF) return s->a0;
    h = s->hin + u * (s->hout - s->hin);
    if (two_phase(s, h, &x))
        return s->hout > s->hin ? a_evap(&s->g, s->G, x, q, &s->sat, s->ch) : a_cond(&s->g, s->G, x, &s->sat, s->ch);
    ref_state(s, h, &st);
    return alpha_sp(&s->g, s->G, &st, st.mu);
}

/* channel pressure gradient expressed over the full length, one pass [Pa] */
static double side_dpl(const Side *s, double u)
{
    double h, x;
    State st;
    if (s->kind == S_LIQ) return dp_sp(&s->g, s->G, s->st.rho, s->st.mu);
    if (s->kind == S_STEAM) return dp_tp(&s->g, s->G, 1 - u, &s->sat, s->ch);
    h = s->hin + u * (s->hout - s->hin);
    if (two_phase(s, h, &x)) return dp_tp(&s->g, s->G, x, &s->sat, s->ch);
    ref_state(s, h, &st);
    return dp_sp(&s->g, s->G, st.rho, st.mu);
}

static double side_rho(const Side *s, int out)
{
    if (s->kind == S_LIQ) return s->st.rho;
    if (s->kind == S_STEAM) return out ? s->sat.rl : s->sat.rv;
    return r_rho_ph(s->f, s->p, out ? s->hout : s->hin);
}

/* mass flow, per-unit mass flux, mean-state properties and constant film coefficients */
static int side_prep(Side *s, double Q, int npar)
{
    double tm = 0.5 * (s->tin + s->tout);
    if (s->kind == S_LIQ) {
        if (!st_get(s->f, s->conc, tm, s->p, &s->st)) return 0;
        s->m = Q / (s->st.cp * fabs(s->tout - s->tin));
    } else {
        sat(s->f, s->p, &s->sat);
        if (s->kind == S_STEAM) {
            s->m = Q / s->sat.hfg;
            s->st = (State){s->sat.rv, s->f->g, s->sat.mv, r_kv(s->f, s->tin)};
        } else {
            s->m = Q / fabs(s->hout - s->hin);
            ref_state(s, 0.5 * (s->hin + s->hout), &s->st);
        }
    }
    if (!(s->m > 0) || isinf(s->m) || !(s->ncp > 0) || s->np < 1) return 0;
    s->G = s->m / npar / (s->ncp * s->g.b * s->g.w);
    s->muw = s->st.mu;
    if (s->kind == S_LIQ) s->a0 = alpha_sp(&s->g, s->G, &s->st, s->muw);
    if (s->kind == S_STEAM) {
        int i;
        for (i = 0; i < 10; i++) s->a0 += 0.1 * a_cond(&s->g, s->G, 0.95 - 0.1 * i, &s->sat, s->ch);
    }
    return 1;
}

typedef struct { double A, areq, mtd, userv, uclean, margin; } Res;

static double lmtd(double a, double b) { return fabs(a - b) < 1e-9 * a ? a : (a - b) / log(a / b); }

/* rates hot side H against cold side C; returns 0 on failure (temperature cross etc.) */
static int rate(Side *H, Side *C, double Q, int cocur, int nser, int npar, int nplates, double A,
                double kw, double t, Res *r)
{
    int it, i;
    double q = Q / A, qlm = 0, eff, dq = Q / NS;
    if (nser < 1) nser = 1;
    if (npar < 1) npar = 1;
    if (!(Q > 0) || !(A > 0) || !side_prep(H, Q, npar) || !side_prep(C, Q, npar)) return 0;
    if (!(kw > 0)) kw = kwall(&H->g, 0.25 * (H->tin + H->tout + C->tin + C->tout));
    for (it = 0; it < 2; it++) {
        Side *sd[2] = {H, C};
        int j;
        qlm = 0;
        for (j = 0; j < 2; j++) sd[j]->areq = sd[j]->isum = sd[j]->tsum = sd[j]->twsum = sd[j]->dpsum = 0;
        for (i = 0; i < NS; i++) {
            double s0 = (double)i / NS, s1 = (double)(i + 1) / NS, sm = 0.5 * (s0 + s1);
            double c0 = cocur ? s0 : 1 - s0, c1 = cocur ? s1 : 1 - s1, cm = 0.5 * (c0 + c1);
            double d0 = side_t(H, s0) - side_t(C, c0), d1 = side_t(H, s1) - side_t(C, c1);
            double ah, ac, lm, da;
            if (!(d0 > 1e-6) || !(d1 > 1e-6)) return 0;
            lm = lmtd(d0, d1);
            ah = side_a(H, sm, q);
            ac = side_a(C, cm, q);
            if (!(ah > 0) || !(ac > 0)) return 0;
            da = dq / (lm / (1 / ah + t / kw + 1 / ac));
            qlm += dq / lm;
            H->areq += da; H->isum += da / ah; H->tsum += da * side_t(H, sm); H->twsum -= dq / ah; H->dpsum += da * side_dpl(H, sm);
            C->areq += da; C->isum += da / ac; C->tsum += da * side_t(C, cm); C->twsum += dq / ac; C->dpsum += da * side_dpl(C, cm);
        }
        for (j = 0; j < 2; j++) {
            Side *s = sd[j];
            State w;
            s->alpha = s->areq / s->isum;
            s->tave = s->tsum / s->areq;
            s->tw = s->tave + s->twsum / s->areq;
            s->etw = s->st.mu;
            if (s->kind == S_LIQ && st_get(s->f, s->conc, s->tw, s->p, &w)) {
                s->etw = s->muw = w.mu;
                s->a0 = alpha_sp(&s->g, s->G, &s->st, s->muw);
            }
        }
    }
    eff = interp(meb, nmeb, "", nplates, 1000) / 1000;
    r->A = A;
    r->areq = H->areq / eff;
    r->mtd = Q / qlm;
    r->userv = Q / (A * r->mtd);
    r->uclean = Q / (r->areq * r->mtd);
    r->margin = (r->uclean / r->userv - 1) * 100;
    for (i = 0; i < 2; i++) {
        Side *s = i ? C : H;
        double ap = M_PI / 4 * s->g.dp * s->g.dp, gp = s->m / npar / ap;
        double ri = side_rho(s, 0), ro = side_rho(s, 1);
        s->vpin = gp / ri;
        s->vpout = gp / ro;
        s->vch = s->G / s->st.rho;
        s->re = s->G * s->g.dh / (s->st.mu * 1e-6);
        s->dpc = nser * s->np * 1.5 * gp * gp / 2 * 0.5 * (1 / ri + 1 / ro) * 1e-3;
        s->dp = nser * s->np * s->dpsum / s->areq * 1e-3 + s->dpc;
        s->ntu = s->kind == S_STEAM ? 0 : fabs(s->tin - s->tout) / r->mtd;
    }
    return isfinite(r->margin);
}

/* distributor drop of an evaporating stream on plates listed in PlateWithDist [kPa] */
static void side_dist(Side *s, int npar, int nser)
{
    const KeyRow *k;
    double ap = M_PI / 4 * s->g.dp * s->g.dp, gp = s->m / npar / ap;
    int i;
    for (i = 0, k = 0; i < ndi; i++) if (!strcmp(dist[i].key, s->g.pl->code)) k = &dist[i];
    if (!k) return;
    s->dpdis = (nser < 1 ? 1 : nser) * k->c1 * gp * gp / (2 * side_rho(s, 0)) * 1e-3;
    s->dp += s->dpdis;
}

typedef struct { double *m, *dp, *dpc, *vp, *vc, *re, *al, *tw, *ta, *rho, *eta, *etw, *con, *cp, *ntu; } Out;

static void put(Out o, const Side *s)
{
    PUT(o.m, s->m); PUT(o.dp, s->dp); PUT(o.dpc, s->dpc); PUT(o.vp, s->vpin); PUT(o.vc, s->vch);
    PUT(o.re, s->re); PUT(o.al, s->alpha); PUT(o.tw, s->tw); PUT(o.ta, s->tave); PUT(o.rho, s->st.rho);
    PUT(o.eta, s->st.mu); PUT(o.etw, s->etw); PUT(o.con, s->st.k); PUT(o.cp, s->st.cp); PUT(o.ntu, s->ntu);
}

static void put_res(const Res *r, double *area, double *os, double *lm, double *us, double *uc)
{
    *area = r->A; *os = r->margin; *lm = r->mtd; *us = r->userv; *uc = r->uclean;
}

static void put_sat(const Side *s, double *Dl, double *Dv, double *el, double *ev, double *cl,
                    double *cv, double *cpl, double *cpv, double *hfg)
{
    const Fluid *f = s->f;
    double td = r_tsat(f, s->p, 1);
    PUT(Dl, s->sat.rl); PUT(Dv, s->sat.rv); PUT(el, s->sat.ml); PUT(ev, s->sat.mv);
    PUT(cl, s->sat.kl); PUT(cv, r_kv(f, td)); PUT(cpl, f->f); PUT(cpv, f->g); PUT(hfg, s->sat.hfg);
}

/* channels of one side out of nplates plates: the side given more gets the odd channel */
static double chans_side(int nplates, int more) { int n = nplates - 1; return more ? (n + 1) / 2 : n / 2; }

static void set_geo(Side *s, const Geo *g, const char *ch, int lc, double channels, int np)
{
    s->g = *g;
    key(s->ch, ch, lc);
    s->np = np < 1 ? 1 : np;
    s->ncp = channels / s->np;
}

/* ---------------- single-phase entry points ---------------- */
static void f2f(Side *A, Side *B, const Geo *g, const char *ch, int lc, int apri, int np1, int np2, int n1,
                int n2, double *Q, int iflow, int *nser, int *npar, double kw, double t, Out oa, Out ob,
                double *area, double *os, double *lm, double *us, double *uc)
{
    int np = n1 + n2;
    Res r;
    Side *H = A->tin >= B->tin ? A : B, *C = H == A ? B : A;
    *os = NAN;
    if (np < 3) return;
    set_geo(A, g, ch, lc, chans_side(np, apri), np1);
    set_geo(B, g, ch, lc, chans_side(np, !apri), np2);
    if (!rate(H, C, *Q, iflow == 1, *nser, *npar, np, g->ap * (np - 2) * (*nser < 1 ? 1 : *nser) * (*npar < 1 ? 1 : *npar), kw, t, &r)) return;
    put(oa, A);
    put(ob, B);
    put_res(&r, area, os, lm, us, uc);
}

void FluidToFluidRatingCalcDLL(int *fldApri, const char *fldA, double *concA, const char *fldB, double *concB,
    int *nser, int *npar, int *np1, int *np2, const char *ptype, const char *chtype, double *tinA, double *toutA,
    double *pA, double *tinB, double *toutB, double *pB, double *Q, int *iflow, double *rf, int *nplat1,
    int *nplat2, double *mA, double *mB, double *dpA, double *dpB, double *area, double *os, double *lm,
    double *us, double *uc, double *dpAc, double *dpBc, double *vpA, double *vpB, double *vcA, double *vcB,
    double *ReA, double *ReB, double *alA, double *alB, double *twA, double *twB, double *taA, double *taB,
    double *rhoA, double *rhoB, double *etaA, double *etaB, double *etwA, double *etwB, double *conA,
    double *conB, double *cpA, double *cpB, double *ntuA, double *ntuB, int ln1, int ln2, int ln3, int ln4)
{
    Geo g;
    Side A, B;
    Out oa = {mA, dpA, dpAc, vpA, vcA, ReA, alA, twA, taA, rhoA, etaA, etwA, conA, cpA, ntuA};
    Out ob = {mB, dpB, dpBc, vpB, vcB, ReB, alB, twB, taB, rhoB, etaB, etwB, conB, cpB, ntuB};
    (void)rf;
    *os = NAN;
    if (!geo(&g, ptype, ln3, chtype, ln4, "", 0) || !side_liq(&A, fldA, ln1, *concA, *pA, *tinA, *toutA) ||
        !side_liq(&B, fldB, ln2, *concB, *pB, *tinB, *toutB)) return;
    /* fldApri 1: A is side 1, which has the smaller half of the channels (the other half to side 2) */
    f2f(&A, &B, &g, chtype, ln4, *fldApri != 1, *np1, *np2, *nplat1, *nplat2, Q, *iflow, nser, npar, 0,
        g.t, oa, ob, area, os, lm, us, uc);
}

void RefToFluidRatingCalcDLL(int *fldApri, const char *refA, const char *fldA, double *concA, int *nser,
    int *npar, int *np1, int *np2, const char *ptype, const char *chtype, double *pin, double *tin,
    double *tout, double *tinfld, double *toutfld, double *pfld, double *Q, int *iflow, int *nplat1,
    int *nplat2, double *mR, double *mF, double *dpR, double *dpF, double *area, double *os, double *lm,
    double *us, double *uc, double *dpRc, double *dpFc, double *vpR, double *vpF, double *vcR, double *vcF,
    double *ReR, double *ReF, double *alR, double *alF, double *twR, double *twF, double *taR, double *taF,
    double *rhoR, double *rhoF, double *etaR, double *etaF, double *etwR, double *etwF, double *conR,
    double *conF, double *cpR, double *cpF, double *ntuR, double *ntuF, int ln1, int ln2, int ln3, int ln4)
{
    Geo g;
    Side R, F;
    const Fluid *f = fl_find(refA, ln1);
    Out orf = {mR, dpR, dpRc, vpR, vcR, ReR, alR, twR, taR, rhoR, etaR, etwR, conR, cpR, ntuR};
    Out of = {mF, dpF, dpFc, vpF, vcF, ReF, alF, twF, taF, rhoF, etaF, etwF, conF, cpF, ntuF};
    double p;
    (void)fldApri;
    *os = NAN;
    if (f && f->kind == K_WATER) f = fl_steam();
    if (!f || f->kind != K_REF || !geo(&g, ptype, ln3, chtype, ln4, "", 0)) return;
    p = *pin > 0 ? *pin : r_pc(f);
    if (!side_ref(&R, refA, ln1, p, r_h_tp(f, *tin, p), r_h_tp(f, *tout, p)) ||
        !side_liq(&F, fldA, ln2, *concA, *pfld, *tinfld, *toutfld)) return;
    f2f(&R, &F, &g, chtype, ln4, 0, *np1, *np2, *nplat1, *nplat2, Q, *iflow, nser, npar, 0, g.t, orf, of,
        area, os, lm, us, uc);
}

void RefToRefRatingCalcDLL(int *fldApri, const char *refA, const char *refB, int *nser, int *npar, int *np1,
    int *np2, const char *ptype, const char *chtype, double *pin1, double *tin1, double *tout1, double *pin2,
    double *tin2, double *tout2, double *Q, int *iflow, int *nplat1, int *nplat2, double *m1, double *m2,
    double *dp1, double *dp2, double *area, double *os, double *lm, double *us, double *uc, double *dp1c,
    double *dp2c, double *vp1, double *vp2, double *vc1, double *vc2, double *Re1, double *Re2, double *al1,
    double *al2, double *tw1, double *tw2, double *ta1, double *ta2, double *rho1, double *rho2, double *eta1,
    double *eta2, double *etw1, double *etw2, double *con1, double *con2, double *cp1, double *cp2,
    double *ntu1, double *ntu2, int ln1, int ln2, int ln3, int ln4)
{
    Geo g;
    Side A, B;
    const Fluid *fa = fl_find(refA, ln1), *fb = fl_find(refB, ln2);
    Out oa = {m1, dp1, dp1c, vp1, vc1, Re1, al1, tw1, ta1, rho1, eta1, etw1, con1, cp1, ntu1};
    Out ob = {m2, dp2, dp2c, vp2, vc2, Re2, al2, tw2, ta2, rho2, eta2, etw2, con2, cp2, ntu2};
    double pa, pb;
    (void)fldApri;
    *os = NAN;
    if (fa && fa->kind == K_WATER) fa = fl_steam();
    if (fb && fb->kind == K_WATER) fb = fl_steam();
    if (!fa || !fb || fa->kind != K_REF || fb->kind != K_REF || !geo(&g, ptype, ln3, chtype, ln4, "", 0)) return;
    pa = *pin1 > 0 ? *pin1 : r_pc(fa);
    pb = *pin2 > 0 ? *pin2 : r_pc(fb);
    if (!side_ref(&A, refA, ln1, pa, r_h_tp(fa, *tin1, pa), r_h_tp(fa, *tout1, pa)) ||
        !side_ref(&B, refB, ln2, pb, r_h_tp(fb, *tin2, pb), r_h_tp(fb, *tout2, pb))) return;
    f2f(&A, &B, &g, chtype, ln4, 1, *np1, *np2, *nplat1, *nplat2, Q, *iflow, nser, npar, 0, g.t, oa, ob,
        area, os, lm, us, uc);
}

/* ---------------- evaporator, economizer, condenser, cascade ---------------- */
/* evaporating stream from the caller's markers: qin -1 = liquid at tliq before the valve,
   qout 2 = superheated by dtsh; writes back the inlet quality and temperature */
static int evap_side(Side *s, const char *ref, int ln, double tliq, double *qin, double tdew, double qout,
                     double dtsh)
{
    const Fluid *f = fl_find(ref, ln);
    double p, hl, hv, hin, hout;
    if (f && f->kind == K_WATER) f = fl_steam();
    if (!f || f->kind != K_REF || tdew >= r_tc(f)) return 0;
    p = r_psat(f, tdew, 1);
    hl = r_hl(f, p);
    hv = r_hv(f, p);
    hin = *qin < 0 ? r_h_liq(f, tliq) : hl + *qin * (hv - hl);
    hout = qout > 1 ? r_h_tp(f, tdew + dtsh, p) : hl + qout * (hv - hl);
    if (!side_ref(s, ref, ln, p, hin, hout) || !(hout > hin)) return 0;
    *qin = r_x_ph(f, p, hin);
    return 1;
}

/* condensing stream: qin 2 = superheated at tin, qout -1 = subcooled by dtsc below the bubble
   temperature; writes back the bubble temperature and the inlet temperature */
static int cond_side(Side *s, const char *ref, int ln, double *tin, double qin, double qout, double tdew,
                     double dtsc, double *tbub)
{
    const Fluid *f = fl_find(ref, ln);
    double p, hl, hv, hin, hout;
    if (f && f->kind == K_WATER) f = fl_steam();
    if (!f || f->kind != K_REF || tdew >= r_tc(f)) return 0;
    p = r_psat(f, tdew, 1);
    hl = r_hl(f, p);
    hv = r_hv(f, p);
    *tbub = r_tsat(f, p, 0);
    hin = qin > 1 ? r_h_tp(f, *tin, p) : hl + qin * (hv - hl);
    hout = qout < 0 ? r_h_liq(f, *tbub - dtsc) : hl + qout * (hv - hl);
    if (!side_ref(s, ref, ln, p, hin, hout) || !(hin > hout)) return 0;
    *tin = s->tin;
    return 1;
}

static void ev_common(const char *refA, const char *fldA, double conc, int *nser, int *npar, int *np1,
    int *np2, const char *ptype, const char *chtype, double *tliq, double *qin, double *tdew, double *qout,
    double *dtsh, double *Q, double *tinfld, double *toutfld, int *iflow, int *nplat, double *mR, double *mF,
    double *tin, double *dpR, double *dpF, double *area, double *os, double *lm, double *us, double *uc,
    double *dpRc, double *dpFc, double *vpinR, double *vpR, double *vpF, double *vcR, double *vcF,
    double *ReF, double *alR, double *alW, double *twR, double *twF, double *taR, double *taF, double *Dl,
    double *Dv, double *rhoF, double *el, double *ev, double *etaF, double *cl, double *cv, double *conF,
    double *cpl, double *cpv, double *cpF, double *hfg, double *dpdis, int ln1, int ln2, int ln3, int ln4)
{
    Geo g;
    Side R, F;
    Res r;
    double x = *qin, A;
    int np = *nplat, ns = *nser < 1 ? 1 : *nser, npa = *npar < 1 ? 1 : *npar;
    Out of = {mF, dpF, dpFc, vpF, vcF, ReF, alW, twF, taF, rhoF, etaF, 0, conF, cpF, 0};
    *os = NAN;
    if (np < 3 || !geo(&g, ptype, ln3, chtype, ln4, "", 0) ||
        !evap_side(&R, refA, ln1, *tliq, &x, *tdew, *qout, *dtsh) ||
        !side_liq(&F, fldA, ln2, conc, 0, *tinfld, *toutfld)) return;
    set_geo(&R, &g, chtype, ln4, chans_side(np, 0), *np1);
    set_geo(&F, &g, chtype, ln4, chans_side(np, 1), *np2);
    A = g.ap * (np - 2) * ns * npa;
    if (!rate(&F, &R, *Q, *iflow == 1, ns, npa, np, A, 0, g.t, &r)) return;
    side_dist(&R, npa, ns);
    put(of, &F);
    put_res(&r, area, os, lm, us, uc);
    *qin = x;
    *tin = R.tin;
    PUT(mR, R.m); PUT(dpR, R.dp); PUT(dpRc, R.dpc); PUT(vpinR, R.vpin); PUT(vpR, R.vpout); PUT(vcR, R.vch);
    PUT(alR, R.alpha); PUT(twR, R.tw); PUT(taR, R.tave); PUT(dpdis, R.dpdis);
    put_sat(&R, Dl, Dv, el, ev, cl, cv, cpl, cpv, hfg);
}

#define EV_ARGS int *nser, int *npar, int *np1, int *np2, const char *ptype, const char *chtype, \
    double *tliq, double *qin, double *tdew, double *qout, double *dtsh, double *Q, double *tinfld, \
    double *toutfld, int *iflow, int *nplat, double *mR, double *mF, double *tin, double *dpR, double *dpF, \
    double *area, double *os, double *lm, double *us, double *uc, double *dpRc, double *dpFc, double *vpinR, \
    double *vpR, double *vpF, double *vcR, double *vcF, double *ReF, double *alR, double *alW, double *twR, \
    double *twF, double *taR, double *taF, double *Dl, double *Dv, double *rhoF, double *el, double *ev, \
    double *etaF, double *cl, double *cv, double *conF, double *cpl, double *cpv, double *cpF, double *hfg, \
    double *dpdis, int ln1, int ln2, int ln3, int ln4
#define EV_PASS nser, npar, np1, np2, ptype, chtype, tliq, qin, tdew, qout, dtsh, Q, tinfld, toutfld, iflow, \
    nplat, mR, mF, tin, dpR, dpF, area, os, lm, us, uc, dpRc, dpFc, vpinR, vpR, vpF, vcR, vcF, ReF, alR, alW, \
    twR, twF, taR, taF, Dl, Dv, rhoF, el, ev, etaF, cl, cv, conF, cpl, cpv, cpF, hfg, dpdis, ln1, ln2, ln3, ln4

void EvaporatorRatingCalcDLL(const char *refA, const char *fldA, double *concA, EV_ARGS)
{
    ev_common(refA, fldA, *concA, EV_PASS);
}

/* side 2 is a refrigerant liquid without concentration or pressure: taken at 0.95 p_crit */
void EconomizerRatingCalcDLL(const char *refA, const char *fldA, EV_ARGS)
{
    ev_common(refA, fldA, 0, EV_PASS);
}

void CondenserRatingCalcDLL(const char *refA, const char *fldA, double *concA, int *nser, int *npar, int *np1,
    int *np2, const char *ptype, const char *chtype, double *qin, double *qout, double *tin, double *tdew,
    double *dtsc, double *Q, double *tinfld, double *toutfld, int *iflow, int *nplat, double *mR, double *mF,
    double *tbub, double *dpR, double *dpF, double *area, double *os, double *lm, double *us, double *uc,
    double *dpRc, double *dpFc, double *vpinR, double *vpR, double *vpF, double *vcR, double *vcF,
    double *ReF, double *alR, double *alW, double *twR, double *twF, double *taR, double *taF, double *Dl,
    double *Dv, double *rhoF, double *el, double *ev, double *etaF, double *cl, double *cv, double *conF,
    double *cpl, double *cpv, double *cpF, double *hfg, double *dpdis, int ln1, int ln2, int ln3, int ln4)
{
    Geo g;
    Side R, F;
    Res r;
    double t = *tin, tb;
    int np = *nplat, ns = *nser < 1 ? 1 : *nser, npa = *npar < 1 ? 1 : *npar;
    Out of = {mF, dpF, dpFc, vpF, vcF, ReF, alW, twF, taF, rhoF, etaF, 0, conF, cpF, 0};
    *os = NAN;
    if (np < 3 || !geo(&g, ptype, ln3, chtype, ln4, "", 0) ||
        !cond_side(&R, refA, ln1, &t, *qin, *qout, *tdew, *dtsc, &tb) ||
        !side_liq(&F, fldA, ln2, *concA, 0, *tinfld, *toutfld)) return;
    set_geo(&R, &g, chtype, ln4, chans_side(np, 0), *np1);
    set_geo(&F, &g, chtype, ln4, chans_side(np, 1), *np2);
    if (!rate(&R, &F, *Q, *iflow == 1, ns, npa, np, g.ap * (np - 2) * ns * npa, 0, g.t, &r)) return;
    put(of, &F);
    put_res(&r, area, os, lm, us, uc);
    *tin = t;
    *tbub = tb;
    PUT(mR, R.m); PUT(dpR, R.dp); PUT(dpRc, R.dpc); PUT(vpinR, R.vpin); PUT(vpR, R.vpout); PUT(vcR, R.vch);
    PUT(alR, R.alpha); PUT(twR, R.tw); PUT(taR, R.tave); PUT(dpdis, 0);
    put_sat(&R, Dl, Dv, el, ev, cl, cv, cpl, cpv, hfg);
}

void CasCondRatingCalcDLL(const char *refA, const char *refB, int *nser, int *npar, int *np1, int *np2,
    const char *ptype, const char *chtype, double *tin1, double *qin1, double *qout1, double *tdew1,
    double *dtsc1, double *Q, double *tliq2, double *qin2, double *qout2, double *tdew2, double *dtsh2,
    int *iflow, int *nplat, double *m1, double *m2, double *tbub1, double *tout1, double *tin2, double *dp1,
    double *dp2, double *area, double *os, double *lm, double *us, double *uc, double *dp1c, double *dp2c,
    double *dp2dis, double *vp1, double *vp2, double *vc1, double *vc2, double *al1, double *al2,
    double *tw1, double *tw2, double *ta1, double *ta2, double *Dl1, double *Dv1, double *el1, double *ev1,
    double *cl1, double *cv1, double *cpl1, double *cpv1, double *hfg1, double *Dl2, double *Dv2,
    double *el2, double *ev2, double *cl2, double *cv2, double *cpl2, double *cpv2, double *hfg2, int ln1,
    int ln2, int ln3, int ln4)
{
    Geo g;
    Side H, C;
    Res r;
    double t = *tin1, tb, x = *qin2;
    int np = *nplat, ns = *nser < 1 ? 1 : *nser, npa = *npar < 1 ? 1 : *npar;
    *os = NAN;
    if (np < 3 || !geo(&g, ptype, ln3, chtype, ln4, "", 0) ||
        !cond_side(&H, refA, ln1, &t, *qin1, *qout1, *tdew1, *dtsc1, &tb) ||
        !evap_side(&C, refB, ln2, *tliq2, &x, *tdew2, *qout2, *dtsh2)) return;
    set_geo(&H, &g, chtype, ln4, chans_side(np, 1), *np1);
    set_geo(&C, &g, chtype, ln4, chans_side(np, 0), *np2);
    if (!rate(&H, &C, *Q, *iflow == 1, ns, npa, np, g.ap * (np - 2) * ns * npa, 0, g.t, &r)) return;
    side_dist(&C, npa, ns);
    put_res(&r, area, os, lm, us, uc);
    *tin1 = t; *tbub1 = tb; *tout1 = H.tout; *qin2 = x; *tin2 = C.tin;
    *m1 = H.m; *m2 = C.m; *dp1 = H.dp; *dp2 = C.dp; *dp1c = H.dpc; *dp2c = C.dpc; *dp2dis = C.dpdis;
    *vp1 = H.vpin; *vp2 = C.vpin; *vc1 = H.vch; *vc2 = C.vch; *al1 = H.alpha; *al2 = C.alpha;
    *tw1 = H.tw; *tw2 = C.tw; *ta1 = H.tave; *ta2 = C.tave;
    put_sat(&H, Dl1, Dv1, el1, ev1, cl1, cv1, cpl1, cpv1, hfg1);
    put_sat(&C, Dl2, Dv2, el2, ev2, cl2, cv2, cpl2, cpv2, hfg2);
}

/* ---------------- tailor mode (X range) ---------------- */
/* channel counts per pass and side are given; a big gap deepens fluid A's channels and
   flattens B's by the same amount, a big connection enlarges A's ports by one size (x 1.25) */
void FldToFldTMRatingCalcDLL(int *bigConn, int *bigGap, const char *fldA, double *concA, const char *fldB,
    double *concB, int *nser, int *npar, int *np1, int *np2, const char *ptype, const char *chtype,
    const char *chtype2, double *tinA, double *toutA, double *pA, double *tinB, double *toutB, double *pB,
    double *Q, int *iflow, double *rf, int *c11, int *c12, int *c21, int *c22, double *flowAC, int *ismAC,
    double *pthick, double *pcond, double *mA, double *mB, double *dpA, double *dpB, double *area, double *os,
    double *lm, double *us, double *uc, double *dpAc, double *dpBc, double *vpA, double *vpB, double *vcA,
    double *vcB, double *ReA, double *ReB, double *alA, double *alB, double *twA, double *twB, double *taA,
    double *taB, double *rhoA, double *rhoB, double *etaA, double *etaB, double *etwA, double *etwB,
    double *conA, double *conB, double *cpA, double *cpB, double *ntuA, double *ntuB, double *dpAC, int lnA,
    int lnB, int lnp, int lnch, int lnch2)
{
    Geo g;
    Side A, B, *H, *C;
    Res r;
    int np = *c11 + *c12 + *c21 + *c22 + 1, ns = *nser < 1 ? 1 : *nser, npa = *npar < 1 ? 1 : *npar;
    Out oa = {mA, dpA, dpAc, vpA, vcA, ReA, alA, twA, taA, rhoA, etaA, etwA, conA, cpA, ntuA};
    Out ob = {mB, dpB, dpBc, vpB, vcB, ReB, alB, twB, taB, rhoB, etaB, etwB, conB, cpB, ntuB};
    (void)rf;
    *os = NAN;
    if (np < 3 || !geo(&g, ptype, lnp, chtype, lnch, chtype2, lnch2) ||
        !side_liq(&A, fldA, lnA, *concA, *pA, *tinA, *toutA) ||
        !side_liq(&B, fldB, lnB, *concB, *pB, *tinB, *toutB)) return;
    set_geo(&A, &g, chtype, lnch, *c11 + *c21, *np1);
    set_geo(&B, &g, chtype, lnch, *c12 + *c22, *np2);
    if (*bigGap) { A.g.b *= 1.25; B.g.b *= 0.75; A.g.dh *= 1.25; B.g.dh *= 0.75; }
    if (*bigConn) A.g.dp *= 1.25;
    H = A.tin >= B.tin ? &A : &B;
    C = H == &A ? &B : &A;
    if (!rate(H, C, *Q, *iflow == 1, ns, npa, np, g.ap * (np - 2) * ns * npa, *pcond,
              *pthick > 0 ? *pthick : g.t, &r)) return;
    put(oa, &A);
    put(ob, &B);
    put_res(&r, area, os, lm, us, uc);
    *dpAC = 0;
    if (*flowAC > 0) {
        double m = *ismAC ? *flowAC : *flowAC * A.st.rho, G = m / npa / (A.ncp * A.g.b * A.g.w);
        double gp = m / npa / (M_PI / 4 * A.g.dp * A.g.dp);
        *dpAC = ns * A.np * (dp_sp(&A.g, G, A.st.rho, A.st.mu) + 1.5 * gp * gp / (2 * A.st.rho)) * 1e-3;
    }
}

/* ---------------- pressure-drop searches ---------------- */
/* total pressure drop [kPa] and its port part of a single-phase stream of mass flow m through
   channels per pass, np passes */
static double dp_liq(const Geo *g, const State *s, double m, double ncp, int np, double *conn)
{
    double G = m / (ncp * g->b * g->w), gp = m / (M_PI / 4 * g->dp * g->dp);
    double c = np * 1.5 * gp * gp / (2 * s->rho) * 1e-3;
    if (conn) *conn = c;
    return np * dp_sp(g, G, s->rho, s->mu) * 1e-3 + c;
}

static double dp_2ph(const Geo *g, const Sat *s, const char *ch, double m, double ncp, double x0, double x1)
{
    double G = m / (ncp * g->b * g->w), gp = m / (M_PI / 4 * g->dp * g->dp), d = 0;
    int i;
    for (i = 0; i < 10; i++) d += 0.1 * dp_tp(g, G, x0 + (i + 0.5) * 0.1 * (x1 - x0), s, ch);
    return (d + 1.5 * gp * gp / 2 * 0.5 * ((x0 + x1) / s->rv + (2 - x0 - x1) / s->rl)) * 1e-3;
}

static int fluid_state(const char *name, int ln, double conc, double t, double p, int ref, State *s)
{
    const Fluid *f = fl_find(name, ln);
    if (ref && f && f->kind == K_WATER) f = fl_steam();
    if (!f || (ref && f->kind != K_REF)) return 0;
    return st_get(f, conc, t, ref && !(p > 0) ? r_pc(f) : p, s);
}

static void plates_for(const Geo *g, const State *s, double m, int np, double dp, int *nplat)
{
    int n = *nplat < 3 ? 3 : *nplat;
    if (np < 1) np = 1;
    while (n < 1000 && dp_liq(g, s, m, 0.5 * (n - 1) / np, np, 0) > dp) n++;
    *nplat = n;
}

void FluidDPPlateNumEstimateDLL(int *xplateRC, const char *fld, double *conc, const char *ptype,
    const char *chtype, int *np, double *t, double *p, double *m, double *dp, int *nplat, int ln1, int ln2, int ln3)
{
    Geo g;
    State s;
    (void)xplateRC;
    if (!(*dp > 0) || !(*m > 0) || !geo(&g, ptype, ln2, chtype, ln3, "", 0) ||
        !fluid_state(fld, ln1, *conc, *t, *p, 0, &s)) return;
    plates_for(&g, &s, *m, *np, *dp, nplat);
}

void RefDPPlateNumEstimateDLL(int *xplateRC, const char *fld, const char *ptype, const char *chtype, int *np,
    double *t, double *p, double *m, double *dp, int *nplat, int ln1, int ln2, int ln3)
{
    Geo g;
    State s;
    (void)xplateRC;
    if (!(*dp > 0) || !(*m > 0) || !geo(&g, ptype, ln2, chtype, ln3, "", 0) ||
        !fluid_state(fld, ln1, 0, *t, *p, 1, &s)) return;
    plates_for(&g, &s, *m, *np, *dp, nplat);
}

static void tp_plates(const char *ref, int ln1, const char *ptype, int ln2, const char *chtype, int ln3,
                      double t, double m, double dp, int *nplat, double x0, double x1)
{
    Geo g;
    Sat s;
    char ch[32];
    const Fluid *f = fl_find(ref, ln1);
    int n = *nplat < 3 ? 3 : *nplat;
    if (f && f->kind == K_WATER) f = fl_steam();
    if (!(dp > 0) || !(m > 0) || !f || f->kind != K_REF || t >= r_tc(f) ||
        !geo(&g, ptype, ln2, chtype, ln3, "", 0)) return;
    key(ch, chtype, ln3);
    sat(f, r_psat(f, t, 1), &s);
    while (n < 1000 && dp_2ph(&g, &s, ch, m, 0.5 * (n - 1), x0, x1) > dp) n++;
    *nplat = n;
}

void EvapDPPlateNumEstimateDLL(int *xplateRC, const char *ref, const char *ptype, const char *chtype,
    double *t, double *m, double *dp, int *nplat, int ln1, int ln2, int ln3)
{
    (void)xplateRC;
    tp_plates(ref, ln1, ptype, ln2, chtype, ln3, *t, *m, *dp, nplat, 0.2, 1);
}

void CondDPPlateNumEstimateDLL(int *xplateRC, const char *ref, const char *ptype, const char *chtype,
    double *t, double *m, double *dp, int *nplat, int ln1, int ln2, int ln3)
{
    (void)xplateRC;
    tp_plates(ref, ln1, ptype, ln2, chtype, ln3, *t, *m, *dp, nplat, 1, 0);
}

/* mass flow through nch channels (np passes) that gives the total pressure drop dp */
static void flow_for(const Geo *g, const State *s, int np, int nch, double dp, double *m, double *dpch, double *dpconn)
{
    double lo = 0, hi = 1e-3, c;
    int i;
    if (np < 1) np = 1;
    *m = *dpch = *dpconn = NAN;
    if (!(dp > 0) || nch < 1) return;
    while (dp_liq(g, s, hi, (double)nch / np, np, 0) < dp && hi < 1e6) hi *= 2;
    for (i = 0; i < 100; i++) {
        double mid = 0.5 * (lo + hi);
        if (dp_liq(g, s, mid, (double)nch / np, np, 0) < dp) lo = mid; else hi = mid;
    }
    *m = 0.5 * (lo + hi);
    *dpch = dp_liq(g, s, *m, (double)nch / np, np, &c) - c;
    *dpconn = c;
}

void FluidDPFlowRateCalcDLL(int *xplateRC, const char *fld, double *conc, const char *ptype, const char *chtype,
    int *np, int *nch, double *t, double *p, double *dp, double *m, double *dpch, double *dpconn, int ln1,
    int ln2, int ln3)
{
    Geo g;
    State s;
    (void)xplateRC;
    *m = *dpch = *dpconn = NAN;
    if (geo(&g, ptype, ln2, chtype, ln3, "", 0) && fluid_state(fld, ln1, *conc, *t, *p, 0, &s))
        flow_for(&g, &s, *np, *nch, *dp, m, dpch, dpconn);
}

void RefDPFlowRateCalcDLL(int *xplateRC, const char *ref, const char *ptype, const char *chtype, int *np,
    int *nch, double *t, double *p, double *dp, double *m, double *dpch, double *dpconn, int ln1, int ln2, int ln3)
{
    Geo g;
    State s;
    (void)xplateRC;
    *m = *dpch = *dpconn = NAN;
    if (geo(&g, ptype, ln2, chtype, ln3, "", 0) && fluid_state(ref, ln1, 0, *t, *p, 1, &s))
        flow_for(&g, &s, *np, *nch, *dp, m, dpch, dpconn);
}

/* ---------------- price ---------------- */
/* Pri row: base price + price per plate; the high-pressure price is the base price times the
   row's factor. A name not listed uses the row named '*'. */
void rcPriceCalcDLL(const char *name, int *n, double *priceL, double *priceH, int ln1)
{
    char k[32];
    const KeyRow *r;
    ensure();
    key(k, name, ln1);
    r = find_key(pri, npr, k);
    *priceL = r ? r->c1 + r->c2 * *n : NAN;
    *priceH = r ? *priceL * r->c3 : NAN;
}
