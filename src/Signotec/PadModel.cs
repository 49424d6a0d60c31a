/*
 * Names six pad models, Sigma at 0 through Alpha at 5, so Sigma is the default.
 */
namespace ID_Office_360.src.Signotec
{
    public enum PadModel
    {
        Sigma,
        Zeta,
        Omega,
        Gamma,
        Delta,
        Alpha
    }
}
