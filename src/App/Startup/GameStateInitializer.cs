/*
 * Registers the starting set of shared game variables. Execute builds one ValueBox per key, typed
 * int, float, string or bool, sets its initial value, and hands it to the VarManager singleton in
 * a fixed order. Every key but one comes from a StringTable accessor; the exception is keyed
 * through VarManager.Key.VM_Vitality. Most defaults are literals, but a few are read at call time
 * from SettingsManager, VitalityManager or another StringTable accessor, so those must be ready
 * before this node runs. LanguageManager.InitVars runs after the first hundred registrations: keys
 * above it already exist when it runs and keys below it do not.
 */
using UnityEngine;
using G;
using g;
using Strings;
using System;

namespace App.Startup
{
    /// <summary>
    /// A GMNode with no fields of its own; running Execute a second time would call RegisterVar
    /// again for every key with the same defaults.
    /// </summary>
    public class GameStateInitializer : GMNode
    {
        /// <summary>
        /// Both base constructor arguments are null; the node needs no setup before Execute.
        /// </summary>
        public GameStateInitializer() : base(null, null)
        {
        }

        /// <summary>
        /// Runs top to bottom. Each statement builds a new ValueBox from a key and a default and
        /// passes it straight to RegisterVar, so nothing is returned or kept in a local.
        /// </summary>
        public override void Execute()
        {
            // The type argument of each ValueBox, not its key, fixes the stored type; this first
            // box is a float at 0f, and an int run at 0 follows.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<float>(StringTable.fk(), 0f));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Qn(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.fz(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.QO(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Qo(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.QP(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Qp(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.QQ(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Qq(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.QR(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.ia(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.iy(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.PH(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.qv(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.GI(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Ph(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<float>(StringTable.qW(), 0f));

            // Breaks the run of zeros: this int starts at -1, a value none of its zero-initialized
            // neighbours hold until something writes to them.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.ii(), -1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<float>(StringTable.QS(), 0f));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.GA(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Ga(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.QU(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.iK(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.qw(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.qX(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Qr(), 0));

            // The default is SettingsManager.wizardStartHeight, read when this line runs. A float
            // is passed by value, so this box gets the setting as it stands at that moment, and
            // later edits to the setting do not flow in through this call.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<float>(StringTable.qx(), Singleton<SettingsManager>.Instance.wizardStartHeight));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<float>(StringTable.fO(), 0f));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<float>(StringTable.qY(), 0f));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.JC(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.QT(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Qt(), 0));

            // A string box whose default is the text from StringTable.fp() instead of
            // string.Empty; WardrobeInitializer uses the same accessor as the key of a condition
            // compared against 1 and 2.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.Pj(), StringTable.fp()));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.KM(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Qu(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.QV(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.qy(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Mz(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.My(), 0));

            // Default taken from SettingsManager.startMana, an int passed by value, so it is
            // whatever that setting holds when Execute runs.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.qZ(), Singleton<SettingsManager>.Instance.startMana));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.iu(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Qs(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Pg(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.qz(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.RA(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Ra(), 0));

            // Three float boxes in a row, each at 0f.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<float>(StringTable.RB(), 0f));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<float>(StringTable.Rb(), 0f));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<float>(StringTable.RC(), 0f));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Rc(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.RD(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Rd(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.RE(), 0));

            // Four consecutive ints start at -1, like the earlier -1 default.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Gd(), -1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.GD(), -1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Gc(), -1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.GC(), -1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.PI(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.jX(), 0));

            // Seven consecutive ints from here start at 1 rather than 0.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Qx(), 1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.QY(), 1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Qy(), 1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Re(), 1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.RF(), 1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Rf(), 1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.PK(), 1));

            // Three string boxes start with string.Empty, not null, as their default.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.RG(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.Rg(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.RH(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Rh(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.RI(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.Pi(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.Ge(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.Gf(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.Gg(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.PJ(), string.Empty));

            // A run of ints at 0 before the next string box.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Qv(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.QW(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Qw(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.QX(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.JW(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Ri(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.im(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.Qj(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Qi(), 0));

            // Opens a block of bools. Every bool in it starts false except the last one registered
            // before InitVars, which starts true.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.Qh(), false));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.Qg(), false));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<float>(StringTable.RJ(), 0f));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.Rj(), false));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<float>(StringTable.RK(), 0f));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.Pk(), false));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.PL(), false));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.Rk(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.Pl(), false));

            // This bool key is the one WardrobeInitializer's boarded condition compares with true
            // using EQUAL, so that condition faces the false default set here until the value
            // changes.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.PM(), false));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.Pm(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.PO(), false));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.Pn(), false));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.Po(), false));

            // The only true in this block of bools.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.PN(), true));

            // Runs after the first hundred registrations and before the remaining ones; moving it
            // changes which of this method's keys already exist when it runs.
            Singleton<LanguageManager>.Instance.InitVars();

            // Three string boxes whose defaults come from paired StringTable accessors instead of
            // string.Empty.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.RL(), StringTable.Rl()));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.RM(), StringTable.Rm()));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.RN(), StringTable.Rn()));

            // A mixed group follows: an int, a float and a bool at their zero values, then more
            // ints at 0.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.RO(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<float>(StringTable.Ro(), 0f));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.RP(), false));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Rp(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.PP(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.RQ(), 0));

            // Starts at 5, the largest int literal used as a default in this method.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Pp(), 5));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.PQ(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.PR(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Pr(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.PS(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Ps(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.PT(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Pt(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.PU(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.PV(), 0));

            // A run of ints mostly at -1 begins here; only the box registered next starts at 2
            // instead.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Pu(), -1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Pv(), 2));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.PW(), -1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Pw(), -1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.PX(), -1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Px(), -1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.PY(), -1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Py(), -1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.PZ(), -1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Pz(), -1));

            // pA breaks the -1 run with 0, then pa returns to -1 and pB starts at 2.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pA(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pa(), -1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pB(), 2));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pb(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pC(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pc(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pD(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pd(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pE(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pe(), 0));

            // In the zero run that ends before the Rq box, only this box and the pj box start at
            // 2.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pF(), 2));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pf(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pG(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pg(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pH(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.ph(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pI(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pi(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pJ(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pj(), 2));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pK(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pk(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pL(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pl(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pM(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pm(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pN(), 0));

            // Starts at 1; it and the RR box close the int run just before six empty string boxes.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Rq(), 1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.RR(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.pn(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.pO(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.Pq(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.pT(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.pt(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.pU(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pu(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pV(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pv(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pW(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Rr(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.RS(), 0));

            // Rs starts at 1, followed by two bools that start true and one that starts false.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Rs(), 1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.pS(), true));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.ps(), true));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.pp(), false));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pQ(), 0));

            // The only int with a default of 3.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.po(), 3));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.pP(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.Qe(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pr(), 0));

            // Two ints at -1 follow a zero.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pq(), -1));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.pR(), -1));

            // The only float literal default in this method that is not 0f.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<float>(StringTable.RT(), 1f));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.Rt(), true));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.pw(), false));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.pX(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.RU(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Ru(), 0));

            // Seven string boxes in a row, all empty.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.RV(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.Rv(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.RW(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.Rw(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.RX(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.Rx(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.RY(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.px(), false));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.pY(), false));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.pz(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.py(), false));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.pZ(), false));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.QA(), false));

            // The only true among the bools registered from px onward.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<bool>(StringTable.Qa(), true));

            // Three string-and-int pairs follow in alternating order, each string empty and each
            // int 0.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.QB(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Qb(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.QC(), string.Empty));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Qc(), 0));

            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.QD(), string.Empty));

            // Last StringTable key before the one registration keyed through VarManager.Key
            // instead.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(StringTable.Qd(), 0));

            // VitalityManager.cs:65,102,123 read the stamina under this key; a new player starts at its cap
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<int>(VarManager.Key.VM_Vitality, VitalityManager.vitalityLimit));

            // The final registration, made after the vitality box; code that needs every key here
            // must run after Execute returns.
            Singleton<VarManager>.Instance.RegisterVar(new ValueBox<string>(StringTable.QE(), string.Empty));
        }    
    }


}
