/* Stand-in for RegVerify.dll (called by Registration.Refresh): a licence check that always
   refuses. It grants no level (-999 falls to the "all off" branch), leaves the expiry date the
   caller passed in, and sets the fluid and quotation levels to -1. Nothing makes it accept. */
int RegVerify(int *y, int *m, int *d, int *fluidLevel, int *quotationLevel)
{
    (void)y; (void)m; (void)d;
    *fluidLevel = -1;
    *quotationLevel = -1;
    return -999;
}
