/*
 * Evaluates XPath-style expressions for a compiled validation rule set, with each instance method
 * taking an EvalContext and returning its result as a List<object>. The methods build their
 * results from RT helpers for axis steps, unions, comparisons, function calls and effective
 * boolean values. iit selects ApplicableTradeTax elements under ApplicableHeaderTradeSettlement,
 * while the other methods select or test ram children of the current context item, with the
 * boolean results wrapped back into a list by RT.B.
 */
using System;
using System.Collections.Generic;
using System.Xml.XPath;
namespace AlviNia.Validation.Rules
{
    internal partial class FX_BASICWL: CompiledRuleSet
    {
        [Serializable()]
        internal sealed partial class fp
        {
            /// <summary>
            /// Single static instance of fp, created when the type is initialized.
            /// </summary>
            public static readonly fp hcn = new fp();
            /// <summary>
            /// Declared without initializers, so each of these XFunc fields is null until something
            /// assigns it.
            /// </summary>
            public static XFunc hco,hcp,hcq,hcr,hcs,hct,hcu,hcv,hcw,hcx,hcy,hcz,hda,hdb,hdd,hde,hdf,hdg,hdh,hdi,hdj,hdk,hdl,hdm,hdn,hdo,hdp,hdq,hdr,hds,hdt,hdu,hdv,hdw,hdx,hdy,hdz,hea,heb,hec,hed,hee,hef,heg,heh,hei,hej,hek,hel,hem,hen,heo,hep,heq,her,hes,het,heu,hev,hew,hey,hez,hfa,hfb,hfc,hfd,hfe,hff,hfg,hfh,hfi,hfj,hfk,hfl,hfm,hfn,hfo,hfp,hfq,hfr,hfs,hft,hfu,hfv,hfw,hfx,hfy,hfz,hga,hgb,hgc,hgd,hge,hgf,hgg,hgh,hgi,hgj,hgk,hgl,hgm,hgn,hgo,hgp,hgq,hgr,hgs,hgt,hgu,hgv,hgw,hgx,hgy,hgz,hha,hhb,hhc,hhd,hhe,hhf,hhg,hhh,hhi,hhj,hhk,hhl,hhm,hhn,hho,hhp,hhq,hhr,hhs,hht,hhu,hhv,hhw,hhx,hhy,hhz,hia,hib,hic,hid,hie,hif,hig,hih,hii,hij,hik,hil,him,hin,hio,hip,hiq,hir,his,hit,hiu,hiv,hiw,hix,hiy,hiz,hja,hjb,hjc,hjd,hje,hjf,hjg,hjh,hji,hjj,hjk,hjl,hjm,hjn,hjo,hjp,hjq,hjr,hjs,hjt,hju,hjv,hjw,hjx,hjy,hjz,hka,hkb,hkc,hkd,hke,hkf,hkg,hkh,hki,hkj,hkk,hkl,hkm,hkn,hko,hkp,hkq,hkr,hks,hkt,hku,hkv,hkw,hkx,hky,hkz,hla,hlb,hlc,hld,hle,hlf,hlg,hlh,hli,hlj,hlk,hll,hlm,hln,hlo,hlp,hlq,hlr,hls,hlt,hlu,hlv,hlw,hlx,hly,hlz,hma,hmb,hmc,hmd,hme,hmf,hmg,hmh,hmi,hmj,hmk,hml,hmm,hmn,hmo,hmp,hmq,hmr,hms,hmt,hmu,hmv,hmw,hmx,hmy,hmz,hna,hnb,hnc,hnd,hne,hnf,hng,hnh,hni,hnj,hnk,hnl,hnm,hnn,hno,hnp,hnq,hnr,hns,hnt,hnu,hnv,hnw,hnx,hny,hnz,hoa,hob,hoc,hod,hoe,hof,hog,hoh,hoi,hoj,hok,hol,hom,hon,hoo,hop,hoq,hor,hos,hot,hou,hov,how,hox,hoy,hoz,hpa,hpb,hpc,hpd,hpe,hpf,hpg,hph,hpi,hpj,hpk,hpl,hpm,hpn,hpo,hpp,hpq,hpr,hps,hpt,hpu,hpv,hpw,hpx,hpy,hpz,hqa,hqb,hqc,hqd,hqe,hqf,hqg,hqh,hqi,hqj,hqk,hql,hqm,hqn,hqo,hqp,hqq,hqr,hqs,hqt,hqu,hqv,hqw,hqx,hqy,hqz,hra,hrb,hrc,hrd,hre,hrf,hrg,hrh,hri,hrj,hrk,hrl,hrm,hrn,hro,hrp,hrq,hrr,hrs,hrt,hru,hrv,hrw,hrx,hry,hrz,hsa,hsb,hsc,hsd,hse,hsf,hsg,hsh,hsi,hsj,hsk,hsl,hsm,hsn,hso,hsp,hsq,hsr,hss,hst,hsu,hsv,hsw,hsx,hsy,hsz,hta,htb,htc,htd,hte,htf,htg,hth,hti,htj,htk,htl,htm,htn,hto,htp,htq,htr,hts,htt,htu,htv,htw,htx,hty,htz,hua,hub,huc,hud,hue,huf,hug,huh,hui,huj,huk,hul,hum,hun,huo,hup,huq,hur,hus,hut,huu,huv,huw,hux,huy,huz,hva,hvb,hvc,hvd,hve,hvf,hvg,hvh,hvi,hvj,hvk,hvl,hvm,hvn,hvo,hvp,hvq,hvr,hvs,hvt,hvu,hvv,hvw,hvx,hvy,hvz,hwa,hwb,hwc,hwd,hwe,hwf,hwg,hwh,hwi,hwj,hwk,hwl,hwm,hwn,hwo,hwp,hwq,hwr,hws,hwt,hwu,hwv,hww,hwx,hwy,hwz,hxa,hxb,hxc,hxd,hxe,hxf,hxg,hxh,hxi,hxj,hxk,hxl,hxm,hxn,hxo,hxp,hxq,hxr,hxs,hxt,hxu,hxv,hxw,hxx,hxy,hxz,hya,hyb,hyc,hyd,hye,hyf,hyg,hyh,hyi,hyj,hyk,hyl,hym,hyn,hyo,hyp,hyq,hyr,hys,hyt,hyu,hyv,hyw,hyx,hyy,hyz,hza,hzb,hzc,hzd,hze,hzf,hzg,hzh,hzi,hzj,hzk,hzl,hzm,hzn,hzo,hzp,hzq,hzr,hzs,hzt,hzu,hzv,hzw,hzx,hzy,hzz,iaa,iab,iac,iad,iae,iaf,iag,iah,iai,iaj,iak,ial,iam,ian,iao,iap,iaq,iar,ias,iat,iau,iav,iaw,iax,iay,iaz,iba,ibb,ibc,ibd,ibe,ibf,ibg,ibh,ibi,ibj,ibk,ibl,ibm,ibn,ibo,ibp,ibq,ibr,ibs,ibt,ibu,ibv,ibw,ibx,iby,ibz,ica,icb,icc,icd,ice,icf,icg,ich,ici,icj,ick,icl,icm,icn,ico,icp,icq,icr,ics,ict,icu,icv,icw,icx,icy,icz,ida,idb,idc,idd,ide,idf,idg,idh,idi,idj,idk,idl,idm,idn,ido,idp,idq,idr,idt,idu,idv,idw,idy,idz,iea,ieb,iec,ied,iee,ief,ieg,ieh,iei,iej,iek,iel,iem,ien,ieo,iep,ieq,ier,ies,iet,ieu,iev,iew,iex,iey,iez,ifa,ifb,ifc,ifd,ife,iff,ifg,ifh,ifi,ifj,ifk,ifl,ifm,ifn,ifo,ifp,ifq,ifr,ifs,ift,ifu,ifv,ifw,ifx,ify,ifz,iga,igb,igc,igd,ige,igf,igg,igh,igi,igj,igk,igl,igm,ign,igo,igp,igq,igr,igs,igt,igu,igv,igw,igx,igy,igz,iha,ihb,ihc,ihd,ihe,ihf,ihg,ihh,ihi,ihj,ihk,ihl,ihm,ihn,iho,ihp,ihq,ihr,ihs,iht,ihu,ihv,ihw,ihx,ihy,ihz,iia,iib,iic,iid,iie,iif,iig,iih,iii,iij,iik,iil,iim,iin,iio,iip,iiq,iir,iis;
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> iit(EvalContext c1) {
                // Steps from the root through descendant-or-self::node(), then to child
                // ApplicableHeaderTradeSettlement, then to child ApplicableTradeTax, which matches
                // the // shorthand. The union with RT.Empty() adds no items, so the result holds
                // just those tax elements, or is empty when the document has none.
                return RT.Union(new List<object>[]{RT.Axis(RT.Axis(RT.Axis(RT.Root(c1), c1, "descendant-or-self", "kind", "node", "", null), c1, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null), c1, "child", "name", "ApplicableTradeTax", "ram", null), RT.Empty()});
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> iiu(EvalContext c2) {
                // Returns the BasisAmount children of the context item (RT.Dot), or an empty list
                // when there are none; the next two methods do the same for CalculatedAmount and
                // CategoryCode.
                return RT.Axis(RT.Dot(c2), c2, "child", "name", "BasisAmount", "ram", null);
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> iiv(EvalContext c3) {
                return RT.Axis(RT.Dot(c3), c3, "child", "name", "CalculatedAmount", "ram", null);
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> iiw(EvalContext c4) {
                return RT.Axis(RT.Dot(c4), c4, "child", "name", "CategoryCode", "ram", null);
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> iix(EvalContext c5) {
                // A non-empty node list has a true effective boolean value, so hasRate is true
                // when at least one RateApplicablePercent child exists.
                bool hasRate = RT.EBV(RT.Axis(RT.Dot(c5), c5, "child", "name", "RateApplicablePercent", "ram", null));
                // Because || short-circuits, the CategoryCode comparison runs only when there is
                // no rate. For example, no rate with CategoryCode "O" gives true, and no rate with
                // CategoryCode "S" gives false.
                return RT.B(hasRate || RT.EBV(RT.Cmp("=", false, RT.Axis(RT.Dot(c5), c5, "child", "name", "CategoryCode", "ram", null), RT.S("O"))));
            }
            [System.Runtime.CompilerServices.SpecialName]
            internal List<object> iiy(EvalContext c6) {
                // dateOnly is true when TaxPointDate is present and DueDateTypeCode is absent.
                bool dateOnly = RT.EBV(RT.Axis(RT.Dot(c6), c6, "child", "name", "TaxPointDate", "ram", null))
                    && RT.EBV(RT.Call(c6, "not", new List<object>[]{RT.Axis(RT.Dot(c6), c6, "child", "name", "DueDateTypeCode", "ram", null)}));
                // Despite the names, each flag ORs in the flag before it, so the three build a
                // running disjunction rather than exclusive cases. Once a flag is true, the later
                // child lookups are skipped.
                bool codeOnly = dateOnly
                    || (RT.EBV(RT.Call(c6, "not", new List<object>[]{RT.Axis(RT.Dot(c6), c6, "child", "name", "TaxPointDate", "ram", null)}))
                        && RT.EBV(RT.Axis(RT.Dot(c6), c6, "child", "name", "DueDateTypeCode", "ram", null)));
                bool neither = codeOnly
                    || (RT.EBV(RT.Call(c6, "not", new List<object>[]{RT.Axis(RT.Dot(c6), c6, "child", "name", "TaxPointDate", "ram", null)}))
                        && RT.EBV(RT.Call(c6, "not", new List<object>[]{RT.Axis(RT.Dot(c6), c6, "child", "name", "DueDateTypeCode", "ram", null)})));
                // The result is false only when TaxPointDate and DueDateTypeCode are both present,
                // because then all three branches fail. With just one of them, or neither, the
                // result is true.
                return RT.B(neither);
            }
        }
    }
}
