namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASIC : CompiledRuleSet
    {
        /// <summary>
        /// The helper instance under the short name the Pattern66_Part5 registrations use.
        /// </summary>
        private static fq F
        {
            // Each read goes through fq, so fq's static initializer has already run and set jpd by
            // the time F returns it. Every registration that uses F and every delegate cached
            // below therefore work against the same object.
            get { return fq.jpd; }
        }

        internal sealed partial class fq
        {
            /// <summary>
            /// The single instance whose methods the cached delegates below point to; each XFunc field
            /// stays null until the code that needs it first builds it.
            /// </summary>
            public static readonly fq jpd = new fq();
            /// <summary>
            /// The fields are public and not readonly, so any code in the assembly can assign one.
            /// A delegate stored in a field is then shared by every caller that reads that field
            /// afterwards.
            /// </summary>
            public static XFunc jpe, jpf, jpg, jph, jpi, jpj, jpk, jpl, jpm, jpn, jpo, jpp, jpq, jpr, jps, jpt, jpu, jpv, jpw, jpx;
            /// <summary>
            /// The names skip letter combinations from one field to the next (jtu is followed by
            /// jug), so a field's position tells nothing about what it holds. Find a field's
            /// purpose by its uses.
            /// </summary>
            public static XFunc jpy, jpz, jqa, jqb, jqc, jqd, jqe, jqf, jqg, jqh, jqi, jqj, jqk, jql, jqm, jqn, jqo, jqp, jqq, jqr;
            public static XFunc jqs, jqt, jqu, jqv, jqw, jqx, jqy, jqz, jra, jrb, jrc, jrd, jre, jrf, jrg, jrh, jri, jrj, jrk, jrl;
            public static XFunc jrm, jrn, jro, jrp, jrq, jrr, jrs, jrt, jru, jrv, jrw, jrx, jry, jrz, jsa, jsb, jsc, jsd, jse, jsf;
            public static XFunc jsg, jsh, jsi, jsj, jsk, jsl, jsm, jsn, jso, jsp, jsq, jsr, jss, jst, jsu, jsv, jsw, jsx, jsy, jsz;
            public static XFunc jta, jtb, jtc, jtd, jte, jtf, jtg, jth, jti, jtj, jtk, jtl, jtm, jtn, jto, jtp, jtq, jtr, jts, jtt;
            public static XFunc jtu, jug, juj, jul, jum, jun, juo, jup, jux, jva, jvd, jve, jvh, jvk, jvp, jvs, jvy, jwb, jwg, jwh;
            public static XFunc jwj, jwk, jwl, jwo, jwp, jwr, jws, jwv, jww, jwy, jwz, jxc, jxd, jxf, jxg, jxh, jxk, jxl, jxn, jxo;
            public static XFunc jxr, jxs, jxu, jxv, jxy, jxz, jyb, jyc, jyd, jyg, jyh, jyj, jyk, jyn, jyo, jyq, jyr, jyu, jyv, jyx;
            public static XFunc jyy, jyz, jzc, jzd, jzf, jzg, jzj, jzk, jzm, jzn, jzq, jzr, jzt, jzu, jzv, jzy, jzz, kab, kac, kaf;
            public static XFunc kag, kai, kaj, kam, kan, kap, kaq, kar, kau, kav, kax, kay, kbb, kbc, kbe, kbf, kbi, kbj, kbk, kbl;
            public static XFunc kbm, kbn, kbo, kbp, kbq, kbr, kbs, kbt, kbu, kbv, kbw, kbx, kby, kbz, kca, kcb, kcc, kcd, kce, kcf;
            public static XFunc kcg, kch, kci, kcj, kck, kcl, kcm, kcn, kco, kcp, kcq, kcr, kcs, kct, kcu, kcv, kcw, kcx, kcy, kcz;
            public static XFunc kda, kdb, kdc, kdd, kde, kdg, kdh, kdi, kdj, kdk, kdl, kdm, kdn, kdo, kdp, kdq, kdr, kds, kdt, kdu;
            public static XFunc kdv, kdw, kdx, kdy, kdz, kea, keb, kec, ked, kee, kef, keg, keh, kei, kej, kek, kel, kem, ken, keo;
            public static XFunc kep, keq, ker, kes, ket, keu, kev, kew, kex, kez, kfa, kfb, kfc, kfd, kfe, kff, kfg, kfh, kfi, kfj;
            public static XFunc kfk, kfl, kfm, kfn, kfo, kfp, kfq, kfr, kfs, kft, kfu, kfv, kfw, kfx, kfy, kfz, kga, kgb, kgc, kgd;
            public static XFunc kge, kgf, kgg, kgh, kgi, kgj, kgk, kgl, kgm, kgn, kgo, kgp, kgq, kgr, kgs, kgt, kgu, kgv, kgw, kgx;
            public static XFunc kgy, kgz, kha, khb, khc, khd, khe, khf, khg, khh, khi, khj, khk, khl, khm, khn, kho, khp, khq, khs;
            public static XFunc kht, khu, khv, khw, khx, khy, khz, kia, kib, kic, kih, kij, kik, kil, kim, kin, kio, kip, kiq, kir;
            public static XFunc kis, kit, kix, kiz, kja, kjb, kjc, kjd, kje, kjf, kjg, kjk, kjm, kjo, kjq, kjs, kju, kjv, kjw, kjz;
            public static XFunc kkb, kkc, kkf, kkh, kki, kkl, kkn, kko, kkp, kks, kku, kkv, kky, kla, klb, kle, klg, klh, kli, kll;
            public static XFunc kln, klo, klr, klt, klu, kmb, kml, kmn, kmp, kmq, kmr, kms, kmt, kmu, kmw, kmx, kmy, kmz, kna, knb;
            public static XFunc knd, kne, knf, kng, knh, kni, knk, knl, knm, knn, kno, knp, knr, kns, knt, knu, knv, knw, kny, knz;
            public static XFunc koa, kob, koc, kod, kof, kog, koh, koi, kok, kol, kom, kon, koo, kop, kor, kos, kot, kou, kov, kow;
            public static XFunc kpk, kpl, kpm, kpn, kpo, kpp, kpq, kpr, kps, kpt, kpv, kqh, kqi, kqn, kqo, kqs, kqt, krg, krh, ksc;
            public static XFunc ksd, ksm, ksn, ksp, ksq, ksr, kss, kst, ksu, ksv, ksw, ksx, ksy, ksz, kta, ktb, ktc, ktd, kte, ktf;
            public static XFunc ktg, kth, kti, ktj, ktk, ktl, ktm, ktn, kto, ktp, ktq, ktr, kts, ktt, ktu, ktv, ktw, ktx, kty, ktz;
            public static XFunc kua, kub, kuc, kud, kue, kuf, kug, kuh, kui, kuj, kuk, kul, kum, kun, kuo, kup, kuq, kur, kus, kut;
            public static XFunc kuu, kuv, kuw, kux, kuy, kuz, kva, kvb, kvc, kvd, kve, kvf, kvg, kvh, kvp, kvq, kvu, kvv, kvx, kwa;
            public static XFunc kwd, kwg, kwj, kwr, kws, kwz, kxa, kxo, kxp, kxw, kxx, kxy, kxz, kya, kyb, kyc, kyd, kye, kyf, kyg;
            public static XFunc kyh, kyi, kyj, kyk, kyl, kym, kyn, kyo, kyp, kyq, kyr, kys, kyt, kyu, kyv, kyw, kyx, kyy, kyz, kza;
            public static XFunc kzb, kzc, kzd, kze, kzf, kzg, kzh, kzi, kzj, kzk, kzl, kzm, kzn, kzo, kzp, kzq, kzr, kzs, kzt, kzu;
            public static XFunc kzv, kzw, kzx, kzy, kzz, laa, lab, lac, lad, lae, laf, lag, lah, lai, laj, lak, lal, lam, lan, lao;
            public static XFunc lap, laq, lar, las, lat, lau, lav, law, lax, lay, laz, lba, lbb, lbi, lbj, lbu, lbx, lcc, lcf, lci;
            public static XFunc lcm, lcp, lcs, lcv, lcw, lcy, ldb, lde, ldh, ldk, ldl, ldn, ldq, ldr, ldt, ldy, leb, lee, lei, lel;
            public static XFunc lep, les, leu, lew, lez, lfc, lff, lfi, lfj, lfl, lfm, lfp, lfq, lft, lfu, lge, lgf, lgm, lgo, lgz;
            public static XFunc lha, lhb, lhc, lhd, lhe, lhf, lhg, lhh, lhi, lhj, lhk, lhl, lhm, lhn, lhp, lhq, lht, lhu, lhv, lhw;
            public static XFunc lhx, lhy, lhz, lia, lib, lic, lid, lie, lif, lig, lih, lii, lil, lim, lin, liq, lir, lis, liu, liv;
            public static XFunc liw, lix, liy, liz, lja, ljb, ljc, ljd, lje, ljf, ljg, ljh, lji, ljj, ljl, ljm, ljn, ljo, ljp, ljq;
            public static XFunc ljr, ljs, ljt, lju, ljv, ljw, ljx, ljy, ljz, lka, lkb, lkc, lkd, lke, lkf, lkg, lkh, lki, lkj, lkk;
            public static XFunc lkl, lkm, lkn, lko, lkp, lkq, lkr, lks, lkt, lku, lkv, lkw, lkx, lky, lkz, lla, llb, llc, lld, lle;
            public static XFunc llf, llg, llh, lli, llj, llk, lll, llm, lln, llo, llp, llq, llr, lls, llt, llu, llv, llw, llx, lly;
            public static XFunc llz, lma, lmb, lmc, lmd, lme, lmf, lmg, lmh, lmi, lmj, lmk, lml, lmm, lmn, lmo, lmp, lmq, lmr, lms;
            public static XFunc lmt, lmu, lmv, lmw, lmx, lmy, lmz, lna, lnb, lnc, lnd, lne, lnf, lng, lnh, lni, lnj, lnk, lnl, lnm;
            public static XFunc lnn, lno, lnp, lnq, lnr, lns, lnt, lnu, lnv, lnw, lnx, lny, lnz, loa, lob, lod, loe, lof, log, loh;
            public static XFunc loi, loj, lok, lol, lom, lon, loq, lor, lou, lov, lpg, lph;
        }
    }
}
