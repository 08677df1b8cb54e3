/*
 * Registers a fixed table of key/value pairs with the shared ResourceManager when this
 * ActionCommand is executed. Each key and value comes from a StringTable method called at run
 * time, so the pairs exist only as calls here and their text is whatever StringTable returns. Some
 * keys are built rather than fetched: four come from Mk() with offsets 0 to 3, and four append
 * PowerUpBase._BUTTON to a StringTable result. Several values are registered under more than one
 * key. The class keeps no state, so running Execute again repeats every call in the same order,
 * and ResourceManager decides what happens to a repeated key.
 */
using System;
using App.Levels;
using Core.Actions;
using Strings;

namespace App.Startup
{
    /// <summary>
    /// Has no fields and no behaviour besides Execute, so any instance can stand in for any other.
    /// The effect of running it depends only on StringTable and on what
    /// Singleton&lt;ResourceManager&gt;.Instance returns at that moment.
    /// </summary>
    public class ResourceRegistrationTask : ActionCommand
    {
        /// <summary>
        /// Passes null for both ActionCommand constructor arguments and takes no parameters of its
        /// own, so nothing about the registrations can be set per instance; the list below is fixed
        /// in code.
        /// </summary>
        public ResourceRegistrationTask() : base(null, null)
        {
        }
        /// <summary>
        /// Does the registrations top to bottom in one synchronous pass and returns nothing. For
        /// each line C# evaluates the Instance property first, then the key argument, then the
        /// value argument, so StringTable methods are called in exactly the written order. There is
        /// no try/catch: if any StringTable call or RegisterResource throws, Execute stops there,
        /// later pairs are never registered, and nothing here undoes the pairs already registered.
        /// </summary>
        public override void Execute()
        {
            // The first argument is the key and the second the value. Instance is read again on
            // every line instead of being kept in a local, so each registration goes to whatever
            // object the singleton returns at that call. Caching it in a local would behave the
            // same only if that property always returns the same object.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.jV(), StringTable.jv ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.jW(), StringTable.jw ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.jX(), StringTable.jx ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.jY(), StringTable.jy ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.jZ(), StringTable.jz ());
            // In this block each key method and its value method have names that differ only in
            // the case of the second letter (KA with Ka, KB with Kb). That is only a naming
            // pattern; what counts is the pairing written on each line, and later blocks break the
            // pattern.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KA(), StringTable.Ka ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KB(), StringTable.Kb ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KC(), StringTable.Kc ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KD(), StringTable.Kd ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KE(), StringTable.Ke ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KF(), StringTable.Kf ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KG(), StringTable.Kg ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KH(), StringTable.Kh ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KI(), StringTable.Ki ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KJ(), StringTable.Kj ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KK(), StringTable.Kk ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KL(), StringTable.Kl ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KM(), StringTable.Km ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KN(), StringTable.Kn ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KO(), StringTable.Ko ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KP(), StringTable.Kp ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KQ(), StringTable.Kq ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KR(), StringTable.Kr ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KS(), StringTable.Ks ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KT(), StringTable.Kt ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KU(), StringTable.Ku ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KV(), StringTable.Kv ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KW(), StringTable.Kw ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KX(), StringTable.Kx ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KY(), StringTable.Ky ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.KZ(), StringTable.Kz ());
            // These names differ from the block above only in the case of the first letter (kA
            // here, KA above). C# identifiers are case-sensitive, so each is a separate
            // StringTable method. Typing the wrong case while editing calls a different method
            // that still compiles, instead of causing an error.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kA(), StringTable.ka ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kB(), StringTable.kb ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kC(), StringTable.kc ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kD(), StringTable.kd ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kE(), StringTable.ke ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kF(), StringTable.kf ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kG(), StringTable.kg ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kH(), StringTable.kh ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kI(), StringTable.ki ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kJ(), StringTable.kj ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kK(), StringTable.kk ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kL(), StringTable.kl ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kM(), StringTable.km ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kN(), StringTable.kn ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kO(), StringTable.ko ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kP(), StringTable.kp ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kQ(), StringTable.kq ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kR(), StringTable.kr ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kS(), StringTable.ks ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kT(), StringTable.kt ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kU(), StringTable.ku ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kV(), StringTable.kv ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kW(), StringTable.kw ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kX(), StringTable.kx ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kY(), StringTable.ky ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.kZ(), StringTable.kz ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LA(), StringTable.La ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LB(), StringTable.Lb ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LC(), StringTable.Lc ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LD(), StringTable.Ld ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LE(), StringTable.Le ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LF(), StringTable.Lf ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LG(), StringTable.Lg ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LH(), StringTable.Lh ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LI(), StringTable.Li ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LJ(), StringTable.Lj ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LK(), StringTable.Lk ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LL(), StringTable.Ll ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LM(), StringTable.Lm ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LN(), StringTable.Ln ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LO(), StringTable.Lo ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LP(), StringTable.Lp ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LQ(), StringTable.Lq ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LR(), StringTable.Lr ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LS(), StringTable.Ls ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LT(), StringTable.Lt ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LU(), StringTable.Lu ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LV(), StringTable.Lv ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LW(), StringTable.Lw ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LX(), StringTable.Lx ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LY(), StringTable.Ly ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.LZ(), StringTable.Lz ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lA(), StringTable.la ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lB(), StringTable.lb ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lC(), StringTable.lc ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lD(), StringTable.ld ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lE(), StringTable.le ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lF(), StringTable.lf ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lG(), StringTable.lg ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lH(), StringTable.lh ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lI(), StringTable.li ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.If(), StringTable.lJ ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.IG(), StringTable.lj ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.IJ(), StringTable.lK ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.IH(), StringTable.lk ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.II(), StringTable.lL ());
            // From ll onward the value name runs one letter ahead of the key name (ll with lM, lm
            // with lN). ll here and II on the line above are different methods even though they
            // look alike.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.ll(), StringTable.lM ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lm(), StringTable.lN ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.ln(), StringTable.lO ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lo(), StringTable.lP ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lp(), StringTable.lQ ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lq(), StringTable.lR ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lr(), StringTable.lS ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.ls(), StringTable.lT ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lt(), StringTable.lU ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lu(), StringTable.lV ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lv(), StringTable.lW ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lw(), StringTable.lX ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lx(), StringTable.lY ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.ly(), StringTable.lZ ());
            // The one-letter offset carries across the end of the alphabet: lz pairs with MA, and
            // the next key, Ma, pairs with MB.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.lz(), StringTable.MA ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Ma(), StringTable.MB ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mb(), StringTable.MC ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mc(), StringTable.MD ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Md(), StringTable.ME ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Me(), StringTable.MF ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mf(), StringTable.MG ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mg(), StringTable.MH ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mh(), StringTable.MI ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mi(), StringTable.MJ ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mj(), StringTable.MK ());
            // These four keys come from Mk() with 0, 1, 2 and 3 added, and Mk() is called
            // separately on each line rather than once for all four. A lookup has to apply the
            // same offset to the same Mk() result; for example, the pair on the + 2 line is
            // reached only with an offset of 2, never with 0, 1 or 3.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mk() + 0, StringTable.ML());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mk() + 1, StringTable.Ml());
            // Offsets 2 and 3 are both registered with MM, so those two keys lead to the same
            // value, while offsets 0 and 1 get ML and Ml.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mk() + 2, StringTable.MM());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mk() + 3, StringTable.MM());
            // After the Mk group the one-letter offset resumes with Mm paired to MN. ML, Ml and MM
            // went to the four offset keys, so the offset stays in step.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mm(), StringTable.MN ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mn(), StringTable.MO ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mo(), StringTable.MP ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mp(), StringTable.MQ ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mq(), StringTable.MR ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mr(), StringTable.MS ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Ms(), StringTable.MT ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mt(), StringTable.MU ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mu(), StringTable.MV ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mv(), StringTable.MW ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mw(), StringTable.MX ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mx(), StringTable.MY ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.My(), StringTable.MZ ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Mz(), StringTable.mA ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.ma(), StringTable.mB ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mb(), StringTable.mC ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mc(), StringTable.mD ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.md(), StringTable.mE ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.me(), StringTable.mF ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mf(), StringTable.mG ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mg(), StringTable.mH ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mh(), StringTable.mI ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mi(), StringTable.mJ ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mj(), StringTable.mK ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mk(), StringTable.mL ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.ml(), StringTable.mM ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mm(), StringTable.mN ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mn(), StringTable.mO ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mo(), StringTable.mP ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mp(), StringTable.mQ ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mq(), StringTable.mR ());
            // The values mS through mX registered here under mr through mw are registered again
            // further down under Na through ND. A change to any of these six value methods
            // therefore affects two keys each.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mr(), StringTable.mS ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.ms(), StringTable.mT ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mt(), StringTable.mU ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mu(), StringTable.mV ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mv(), StringTable.mW ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mw(), StringTable.mX ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mx(), StringTable.mY ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.my(), StringTable.mZ ());
            // NA is first used here for key mz and is registered again under five more keys (Nd,
            // NE, Ne, NF and Nf), giving six keys that share one value.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.mz(), StringTable.NA ());
            // From Na to ND the keys reuse values already registered above: Na gets mS, NB mT, Nb
            // mU, NC mV, Nc mW and ND mX, the same values as keys mr to mw.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Na(), StringTable.mS ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.NB(), StringTable.mT ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Nb(), StringTable.mU ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.NC(), StringTable.mV ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Nc(), StringTable.mW ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.ND(), StringTable.mX ());
            // The five keys from Nd through Nf all take NA. They differ from one another only in
            // letter case, and each is still a separate StringTable method.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Nd(), StringTable.NA ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.NE(), StringTable.NA ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Ne(), StringTable.NA ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.NF(), StringTable.NA ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Nf(), StringTable.NA ());
            // The case-swap pairing from the start of the method returns here, from NG with Ng
            // through NQ with Nq.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.NG(), StringTable.Ng ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.NH(), StringTable.Nh ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.NI(), StringTable.Ni ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.NJ(), StringTable.Nj ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.NK(), StringTable.Nk ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.NL(), StringTable.Nl ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.NM(), StringTable.Nm ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.NN(), StringTable.Nn ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.NO(), StringTable.No ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.NP(), StringTable.Np ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.NQ(), StringTable.Nq ());
            // These four keys are a StringTable prefix followed by PowerUpBase._BUTTON. Changing that
            // constant renames all four, and any lookup must append the same suffix to the same
            // prefix to find them.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.GC() + PowerUpBase._BUTTON, StringTable.NR ());
            // Gd and Gc differ from GC and GD only in letter case and are separate methods. The
            // four composed keys get their own values, NR, Nr, NS and Ns, in that order.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Gd() + PowerUpBase._BUTTON, StringTable.Nr ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Gc() + PowerUpBase._BUTTON, StringTable.NS ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.GD() + PowerUpBase._BUTTON, StringTable.Ns ());
            // This group takes keys from names outside the surrounding sequence (JC, Ik, Il, IL,
            // IN, IM, NW, In, Im), while the values continue from NT onward. Neither side can be
            // predicted from its neighbours.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.JC(), StringTable.NT ());
            // Nt is registered here for Ik and again six lines down for In, so those two keys
            // share one value.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Ik(), StringTable.Nt ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Il(), StringTable.NU ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.IL(), StringTable.Nu ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.IN(), StringTable.NV ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.IM(), StringTable.Nv ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.NW(), StringTable.Nw ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.In(), StringTable.Nt ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Im(), StringTable.NX ());
            // NY is registered here for Nx and again six lines down for nd, so those two keys
            // share one value.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Nx(), StringTable.NY ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Ny(), StringTable.NZ ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Nz(), StringTable.nA ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.na(), StringTable.nB ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nb(), StringTable.nC ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nc(), StringTable.nD ());
            // Reuses NY from the Nx line. The key nd is a different method from Nd, which was
            // registered with NA.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nd(), StringTable.NY ());
            // The case-swap pairing resumes with nE and ne and runs through nZ with nz.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nE(), StringTable.ne ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nF(), StringTable.nf ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nG(), StringTable.ng ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nH(), StringTable.nh ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nI(), StringTable.ni ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nJ(), StringTable.nj ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nK(), StringTable.nk ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nL(), StringTable.nl ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nM(), StringTable.nm ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nN(), StringTable.nn ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nO(), StringTable.no ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nP(), StringTable.np ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nQ(), StringTable.nq ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nR(), StringTable.nr ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nS(), StringTable.ns ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nT(), StringTable.nt ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nU(), StringTable.nu ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nV(), StringTable.nv ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nW(), StringTable.nw ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nX(), StringTable.nx ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nY(), StringTable.ny ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.nZ(), StringTable.nz ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.OA(), StringTable.Oa ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.OB(), StringTable.Ob ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.OC(), StringTable.Oc ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.OD(), StringTable.Od ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.OE(), StringTable.Oe ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.OF(), StringTable.Of ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.OG(), StringTable.Og ());
            // Oh is the value for OH here and again for OJ two lines down, with OI and Oi in
            // between, so OH and OJ share one value.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.OH(), StringTable.Oh ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.OI(), StringTable.Oi ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.OJ(), StringTable.Oh ());
            // From Oj the value name again runs one letter ahead of the key (Oj with OK, Ok with
            // OL). This offset holds to the end of the method.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Oj(), StringTable.OK ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Ok(), StringTable.OL ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Ol(), StringTable.OM ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Om(), StringTable.ON ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.On(), StringTable.OO ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Oo(), StringTable.OP ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Op(), StringTable.OQ ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Oq(), StringTable.OR ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Or(), StringTable.OS ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Os(), StringTable.OT ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Ot(), StringTable.OU ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Ou(), StringTable.OV ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Ov(), StringTable.OW ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Ow(), StringTable.OX ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Ox(), StringTable.OY ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Oy(), StringTable.OZ ());
            // At the end of the O names, Oz pairs with oA. The o keys that follow pair with
            // upper-case values one letter ahead (oa with oB, ob with oC).
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Oz(), StringTable.oA ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.oa(), StringTable.oB ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.ob(), StringTable.oC ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.oc(), StringTable.oD ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.od(), StringTable.oE ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.oe(), StringTable.oF ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.of(), StringTable.oG ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.og(), StringTable.oH ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.oh(), StringTable.oI ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.oi(), StringTable.oJ ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.oj(), StringTable.oK ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.ok(), StringTable.oL ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.ol(), StringTable.oM ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.om(), StringTable.oN ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.on(), StringTable.oO ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.oo(), StringTable.oP ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.op(), StringTable.oQ ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.oq(), StringTable.oR ());
            // @ is C#'s verbatim-identifier prefix, so this calls the StringTable method named or.
            // The @ is not part of the name and is not an operator.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.@or(), StringTable.oS ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.os(), StringTable.oT ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.ot(), StringTable.oU ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.ou(), StringTable.oV ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.ov(), StringTable.oW ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.ow(), StringTable.oX ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.ox(), StringTable.oY ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.oy(), StringTable.oZ ());
            // oz pairs with PA, which carries the one-letter offset into the P names for the last
            // six pairs.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.oz(), StringTable.PA ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Pa(), StringTable.PB ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Pb(), StringTable.PC ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Pc(), StringTable.PD ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Pd(), StringTable.PE ());
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Pe(), StringTable.PF ());
            // This is the last registration. Execute then returns with no result or status, so the
            // only sign that every pair was registered is that it returned without an exception.
            Singleton<ResourceManager>.Instance.RegisterResource (StringTable.Pf(), StringTable.PG ());
        }
    }
}
