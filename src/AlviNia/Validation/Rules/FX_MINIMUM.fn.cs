/*
 * Runs compiled validation rules against an XML invoice document, with XPath-style steps expressed
 * as calls to RT that pass List<object> sequences and an EvalContext. The nested class fn keeps
 * one shared instance and a long run of static XFunc slots, each filled on first use with a
 * delegate to one of that instance's methods and reused on later calls. fyj selects tax entries
 * under every header trade settlement, using fyk and fyl as its two filters. fym, fyn and fyo form
 * a chain in which each step computes one value, hands it on under a name and calls the next step.
 * Pattern26_Part4 registers four rules on P26, each with a context path, a context delegate,
 * optional named lets and a check that carries an id, a severity and a message.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace AlviNia.Validation.Rules
{
	internal partial class FX_MINIMUM : CompiledRuleSet
	{
		[Serializable]
		internal sealed partial class fn
		{
			/// <summary>
			/// Shared instance that every delegate created in the shown code is bound to, so fyk,
			/// fyl, fyn, fyo and the Pattern26_Part4 delegates all run as methods of this one
			/// object; being static readonly, it exists before any slot below is filled.
			/// </summary>
			public static readonly fn eud = new fn();

			/// <summary>
			/// Slot for the delegate to fyk, the first filter in fyj; it stays null until fyj first
			/// runs, then holds that delegate for every later call, so fyj builds it only once.
			/// </summary>
			public static XFunc eue;

			/// <summary>
			/// Slot for the delegate to fyl, the second filter in fyj, filled lazily the same way
			/// as eue.
			/// </summary>
			public static XFunc euf;

			public static XFunc eug;

			public static XFunc euh;

			public static XFunc eui;

			public static XFunc euj;

			public static XFunc euk;

			public static XFunc eul;

			public static XFunc eum;

			public static XFunc eun;

			public static XFunc euo;

			public static XFunc eup;

			public static XFunc euq;

			public static XFunc eur;

			public static XFunc eus;

			public static XFunc eut;

			public static XFunc euu;

			public static XFunc euv;

			public static XFunc euw;

			public static XFunc eux;

			public static XFunc euy;

			public static XFunc euz;

			public static XFunc eva;

			public static XFunc evb;

			public static XFunc evc;

			public static XFunc evd;

			public static XFunc eve;

			public static XFunc evf;

			public static XFunc evg;

			public static XFunc evh;

			public static XFunc evi;

			public static XFunc evj;

			public static XFunc evk;

			public static XFunc evl;

			public static XFunc evm;

			public static XFunc evn;

			public static XFunc evo;

			public static XFunc evp;

			public static XFunc evq;

			public static XFunc evr;

			public static XFunc evs;

			public static XFunc evt;

			public static XFunc evu;

			public static XFunc evv;

			public static XFunc evw;

			public static XFunc evx;

			public static XFunc evy;

			public static XFunc evz;

			public static XFunc ewa;

			public static XFunc ewb;

			public static XFunc ewc;

			public static XFunc ewd;

			public static XFunc ewe;

			public static XFunc ewf;

			/// <summary>
			/// Slot for the delegate to fyp, filled on the first fyo call and reused after that.
			/// </summary>
			public static XFunc ewg;

			/// <summary>
			/// Slot for the delegate to fyo, filled on the first fyn call and reused after that.
			/// </summary>
			public static XFunc ewh;

			/// <summary>
			/// Slot for the delegate to fyn, filled on the first fym call and reused after that.
			/// </summary>
			public static XFunc ewi;

			public static XFunc ewj;

			public static XFunc ewk;

			public static XFunc ewl;

			public static XFunc ewm;

			public static XFunc ewn;

			public static XFunc ewo;

			public static XFunc ewp;

			public static XFunc ewq;

			public static XFunc ewr;

			public static XFunc ews;

			public static XFunc ewt;

			public static XFunc ewu;

			public static XFunc ewv;

			public static XFunc eww;

			public static XFunc ewx;

			public static XFunc ewy;

			public static XFunc ewz;

			public static XFunc exa;

			public static XFunc exb;

			public static XFunc exc;

			public static XFunc exd;

			public static XFunc exf;

			public static XFunc exg;

			public static XFunc exh;

			public static XFunc exi;

			public static XFunc exj;

			public static XFunc exk;

			public static XFunc exl;

			public static XFunc exm;

			public static XFunc exn;

			public static XFunc exo;

			public static XFunc exq;

			public static XFunc exr;

			public static XFunc exs;

			public static XFunc exu;

			public static XFunc exv;

			public static XFunc exw;

			public static XFunc exx;

			public static XFunc exy;

			public static XFunc exz;

			public static XFunc eya;

			public static XFunc eyb;

			public static XFunc eyc;

			public static XFunc eyd;

			public static XFunc eye;

			public static XFunc eyf;

			public static XFunc eyg;

			public static XFunc eyh;

			public static XFunc eyi;

			public static XFunc eyj;

			public static XFunc eyk;

			public static XFunc eyl;

			public static XFunc eym;

			public static XFunc eyn;

			public static XFunc eyo;

			public static XFunc eyp;

			public static XFunc eyq;

			public static XFunc eyr;

			public static XFunc eys;

			public static XFunc eyt;

			public static XFunc eyu;

			public static XFunc eyv;

			public static XFunc eyw;

			public static XFunc eyx;

			public static XFunc eyy;

			public static XFunc eyz;

			public static XFunc eza;

			public static XFunc ezb;

			public static XFunc ezc;

			public static XFunc ezd;

			public static XFunc eze;

			public static XFunc ezf;

			public static XFunc ezg;

			public static XFunc ezh;

			public static XFunc ezi;

			public static XFunc ezj;

			public static XFunc ezk;

			public static XFunc ezl;

			public static XFunc ezm;

			public static XFunc ezn;

			public static XFunc ezo;

			public static XFunc ezp;

			public static XFunc ezq;

			public static XFunc ezr;

			public static XFunc ezs;

			public static XFunc ezt;

			public static XFunc ezu;

			public static XFunc ezv;

			public static XFunc ezw;

			public static XFunc ezx;

			public static XFunc ezy;

			public static XFunc ezz;

			public static XFunc faa;

			public static XFunc fab;

			public static XFunc fac;

			public static XFunc fad;

			public static XFunc fae;

			public static XFunc faf;

			public static XFunc fag;

			public static XFunc fah;

			public static XFunc fai;

			public static XFunc faj;

			public static XFunc fak;

			public static XFunc fal;

			public static XFunc fam;

			public static XFunc fan;

			public static XFunc fao;

			public static XFunc fap;

			public static XFunc faq;

			public static XFunc far;

			public static XFunc fas;

			public static XFunc fat;

			public static XFunc fau;

			public static XFunc fav;

			public static XFunc faw;

			public static XFunc fay;

			public static XFunc faz;

			public static XFunc fba;

			public static XFunc fbb;

			public static XFunc fbc;

			public static XFunc fbd;

			public static XFunc fbe;

			public static XFunc fbf;

			public static XFunc fbg;

			public static XFunc fbh;

			public static XFunc fbi;

			public static XFunc fbj;

			public static XFunc fbk;

			public static XFunc fbl;

			public static XFunc fbm;

			public static XFunc fbn;

			public static XFunc fbo;

			public static XFunc fbp;

			public static XFunc fbq;

			public static XFunc fbr;

			public static XFunc fbs;

			public static XFunc fbt;

			public static XFunc fbu;

			public static XFunc fbv;

			public static XFunc fbw;

			public static XFunc fbx;

			public static XFunc fby;

			public static XFunc fbz;

			public static XFunc fca;

			public static XFunc fcb;

			public static XFunc fcc;

			public static XFunc fcd;

			public static XFunc fce;

			public static XFunc fcf;

			public static XFunc fcg;

			public static XFunc fch;

			public static XFunc fci;

			public static XFunc fcj;

			public static XFunc fck;

			public static XFunc fcl;

			public static XFunc fcm;

			public static XFunc fcn;

			public static XFunc fco;

			public static XFunc fcp;

			public static XFunc fcq;

			public static XFunc fcr;

			public static XFunc fcs;

			public static XFunc fct;

			public static XFunc fcu;

			public static XFunc fcv;

			public static XFunc fcw;

			public static XFunc fcx;

			public static XFunc fcy;

			public static XFunc fcz;

			public static XFunc fda;

			public static XFunc fdb;

			public static XFunc fdc;

			public static XFunc fdd;

			public static XFunc fde;

			public static XFunc fdf;

			public static XFunc fdg;

			public static XFunc fdh;

			public static XFunc fdi;

			public static XFunc fdj;

			public static XFunc fdk;

			public static XFunc fdl;

			public static XFunc fdm;

			public static XFunc fdn;

			public static XFunc fdo;

			public static XFunc fdp;

			public static XFunc fdq;

			public static XFunc fdr;

			public static XFunc fds;

			public static XFunc fdt;

			public static XFunc fdu;

			public static XFunc fdv;

			public static XFunc fdw;

			public static XFunc fdx;

			public static XFunc fdy;

			public static XFunc fdz;

			public static XFunc fea;

			public static XFunc feb;

			public static XFunc fec;

			public static XFunc fed;

			public static XFunc fee;

			public static XFunc fef;

			public static XFunc feg;

			public static XFunc feh;

			public static XFunc fei;

			public static XFunc fej;

			public static XFunc fek;

			public static XFunc fel;

			public static XFunc fem;

			public static XFunc fen;

			public static XFunc feo;

			public static XFunc fep;

			public static XFunc feq;

			public static XFunc fer;

			public static XFunc fes;

			public static XFunc fet;

			public static XFunc feu;

			public static XFunc fev;

			public static XFunc few;

			public static XFunc fex;

			public static XFunc fey;

			public static XFunc fez;

			public static XFunc ffa;

			public static XFunc ffb;

			public static XFunc ffc;

			public static XFunc ffd;

			public static XFunc ffe;

			public static XFunc fff;

			public static XFunc ffg;

			public static XFunc ffh;

			public static XFunc ffi;

			public static XFunc ffj;

			public static XFunc ffk;

			public static XFunc ffl;

			public static XFunc ffm;

			public static XFunc ffn;

			public static XFunc ffo;

			public static XFunc ffp;

			public static XFunc ffq;

			public static XFunc ffr;

			public static XFunc ffs;

			public static XFunc fft;

			public static XFunc ffu;

			public static XFunc ffv;

			public static XFunc ffw;

			public static XFunc ffx;

			public static XFunc ffy;

			public static XFunc ffz;

			public static XFunc fga;

			public static XFunc fgb;

			public static XFunc fgc;

			public static XFunc fgd;

			public static XFunc fge;

			public static XFunc fgf;

			public static XFunc fgg;

			public static XFunc fgh;

			public static XFunc fgi;

			public static XFunc fgj;

			public static XFunc fgk;

			public static XFunc fgl;

			public static XFunc fgm;

			public static XFunc fgn;

			public static XFunc fgo;

			public static XFunc fgp;

			public static XFunc fgq;

			public static XFunc fgr;

			public static XFunc fgs;

			public static XFunc fgt;

			public static XFunc fgu;

			public static XFunc fgv;

			public static XFunc fgw;

			public static XFunc fgx;

			public static XFunc fgy;

			public static XFunc fgz;

			public static XFunc fha;

			public static XFunc fhb;

			public static XFunc fhc;

			public static XFunc fhd;

			public static XFunc fhe;

			public static XFunc fhf;

			public static XFunc fhg;

			public static XFunc fhh;

			public static XFunc fhi;

			public static XFunc fhj;

			public static XFunc fhk;

			public static XFunc fhl;

			public static XFunc fhm;

			public static XFunc fhn;

			public static XFunc fho;

			public static XFunc fhp;

			public static XFunc fhq;

			public static XFunc fhr;

			public static XFunc fhs;

			public static XFunc fht;

			public static XFunc fhu;

			public static XFunc fhv;

			public static XFunc fhw;

			public static XFunc fhx;

			public static XFunc fhy;

			public static XFunc fhz;

			public static XFunc fia;

			public static XFunc fib;

			public static XFunc fic;

			public static XFunc fid;

			public static XFunc fie;

			public static XFunc fif;

			public static XFunc fig;

			public static XFunc fih;

			public static XFunc fii;

			public static XFunc fij;

			public static XFunc fik;

			public static XFunc fil;

			public static XFunc fim;

			public static XFunc fin;

			public static XFunc fio;

			public static XFunc fip;

			public static XFunc fiq;

			public static XFunc fir;

			public static XFunc fis;

			public static XFunc fit;

			public static XFunc fiu;

			public static XFunc fiv;

			public static XFunc fiw;

			public static XFunc fix;

			public static XFunc fiy;

			public static XFunc fiz;

			public static XFunc fja;

			public static XFunc fjb;

			public static XFunc fjc;

			public static XFunc fjd;

			public static XFunc fje;

			public static XFunc fjf;

			public static XFunc fjg;

			public static XFunc fjh;

			public static XFunc fji;

			public static XFunc fjj;

			public static XFunc fjk;

			public static XFunc fjl;

			public static XFunc fjm;

			public static XFunc fjn;

			public static XFunc fjo;

			public static XFunc fjp;

			public static XFunc fjq;

			public static XFunc fjr;

			public static XFunc fjs;

			public static XFunc fjt;

			public static XFunc fju;

			public static XFunc fjv;

			public static XFunc fjw;

			public static XFunc fjx;

			public static XFunc fjy;

			public static XFunc fjz;

			public static XFunc fka;

			public static XFunc fkb;

			public static XFunc fkc;

			public static XFunc fkd;

			public static XFunc fke;

			public static XFunc fkf;

			public static XFunc fkg;

			public static XFunc fkh;

			public static XFunc fki;

			public static XFunc fkj;

			public static XFunc fkk;

			public static XFunc fkl;

			public static XFunc fkm;

			public static XFunc fkn;

			public static XFunc fko;

			public static XFunc fkp;

			public static XFunc fkq;

			public static XFunc fkr;

			public static XFunc fks;

			public static XFunc fkt;

			public static XFunc fku;

			public static XFunc fkv;

			public static XFunc fkw;

			public static XFunc fkx;

			public static XFunc fky;

			public static XFunc fkz;

			public static XFunc fla;

			public static XFunc flb;

			public static XFunc flc;

			public static XFunc fld;

			public static XFunc fle;

			public static XFunc flf;

			public static XFunc flg;

			public static XFunc flh;

			public static XFunc fli;

			public static XFunc flj;

			public static XFunc flk;

			public static XFunc fll;

			public static XFunc flm;

			public static XFunc fln;

			public static XFunc flo;

			public static XFunc flp;

			public static XFunc flq;

			public static XFunc flr;

			public static XFunc fls;

			public static XFunc flt;

			public static XFunc flu;

			public static XFunc flv;

			public static XFunc flw;

			public static XFunc flx;

			public static XFunc fly;

			public static XFunc flz;

			public static XFunc fma;

			public static XFunc fmb;

			public static XFunc fmc;

			public static XFunc fmd;

			public static XFunc fme;

			public static XFunc fmf;

			public static XFunc fmg;

			public static XFunc fmh;

			public static XFunc fmi;

			public static XFunc fmj;

			public static XFunc fmk;

			public static XFunc fml;

			public static XFunc fmm;

			public static XFunc fmn;

			public static XFunc fmo;

			public static XFunc fmp;

			public static XFunc fmq;

			public static XFunc fmr;

			public static XFunc fms;

			public static XFunc fmt;

			public static XFunc fmu;

			public static XFunc fmv;

			public static XFunc fmw;

			public static XFunc fmx;

			public static XFunc fmy;

			public static XFunc fmz;

			public static XFunc fna;

			public static XFunc fnb;

			public static XFunc fnc;

			public static XFunc fnd;

			public static XFunc fne;

			public static XFunc fnf;

			public static XFunc fng;

			public static XFunc fnh;

			public static XFunc fni;

			public static XFunc fnj;

			public static XFunc fnk;

			public static XFunc fnl;

			public static XFunc fnm;

			public static XFunc fnn;

			public static XFunc fno;

			public static XFunc fnp;

			public static XFunc fnq;

			public static XFunc fnr;

			public static XFunc fns;

			public static XFunc fnt;

			public static XFunc fnu;

			public static XFunc fnv;

			public static XFunc fnw;

			public static XFunc fnx;

			public static XFunc fny;

			public static XFunc fnz;

			public static XFunc foa;

			public static XFunc fob;

			public static XFunc foc;

			public static XFunc fod;

			public static XFunc foe;

			public static XFunc fof;

			public static XFunc fog;

			public static XFunc foh;

			public static XFunc foi;

			public static XFunc foj;

			public static XFunc fok;

			public static XFunc fol;

			public static XFunc fom;

			public static XFunc fon;

			public static XFunc foo;

			public static XFunc fop;

			public static XFunc foq;

			public static XFunc fos;

			public static XFunc fot;

			public static XFunc fou;

			public static XFunc fov;

			public static XFunc fow;

			public static XFunc fox;

			public static XFunc foy;

			public static XFunc foz;

			public static XFunc fpa;

			public static XFunc fpb;

			public static XFunc fpc;

			public static XFunc fpd;

			public static XFunc fpe;

			public static XFunc fpf;

			public static XFunc fpg;

			public static XFunc fph;

			public static XFunc fpi;

			public static XFunc fpj;

			public static XFunc fpk;

			public static XFunc fpl;

			public static XFunc fpm;

			public static XFunc fpn;

			public static XFunc fpo;

			public static XFunc fpp;

			public static XFunc fpq;

			public static XFunc fpr;

			public static XFunc fps;

			public static XFunc fpt;

			public static XFunc fpu;

			public static XFunc fpv;

			public static XFunc fpw;

			public static XFunc fpx;

			public static XFunc fpy;

			public static XFunc fpz;

			public static XFunc fqa;

			public static XFunc fqb;

			public static XFunc fqc;

			public static XFunc fqd;

			public static XFunc fqe;

			public static XFunc fqf;

			public static XFunc fqg;

			public static XFunc fqh;

			public static XFunc fqi;

			public static XFunc fqj;

			public static XFunc fqk;

			public static XFunc fql;

			public static XFunc fqm;

			public static XFunc fqn;

			public static XFunc fqo;

			public static XFunc fqp;

			public static XFunc fqq;

			public static XFunc fqr;

			public static XFunc fqs;

			public static XFunc fqt;

			public static XFunc fqu;

			public static XFunc fqv;

			public static XFunc fqw;

			public static XFunc fqx;

			public static XFunc fqy;

			public static XFunc fqz;

			public static XFunc fra;

			public static XFunc frb;

			public static XFunc frc;

			public static XFunc frd;

			public static XFunc fre;

			public static XFunc frf;

			public static XFunc frg;

			public static XFunc frh;

			public static XFunc fri;

			public static XFunc frj;

			public static XFunc frk;

			public static XFunc frl;

			public static XFunc frm;

			public static XFunc frn;

			public static XFunc fro;

			public static XFunc frp;

			public static XFunc frq;

			public static XFunc frr;

			public static XFunc frs;

			public static XFunc frt;

			public static XFunc fru;

			public static XFunc frv;

			public static XFunc frw;

			public static XFunc frx;

			public static XFunc fry;

			public static XFunc frz;

			public static XFunc fsa;

			public static XFunc fsb;

			public static XFunc fsc;

			public static XFunc fsd;

			public static XFunc fse;

			public static XFunc fsf;

			public static XFunc fsg;

			public static XFunc fsh;

			public static XFunc fsi;

			public static XFunc fsj;

			public static XFunc fsk;

			public static XFunc fsl;

			public static XFunc fsm;

			public static XFunc fsn;

			public static XFunc fso;

			public static XFunc fsp;

			public static XFunc fsq;

			public static XFunc fsr;

			public static XFunc fss;

			public static XFunc fst;

			public static XFunc fsu;

			public static XFunc fsv;

			public static XFunc fsw;

			public static XFunc fsx;

			public static XFunc fsy;

			public static XFunc fsz;

			public static XFunc fta;

			public static XFunc ftb;

			public static XFunc ftc;

			public static XFunc ftd;

			public static XFunc fte;

			public static XFunc ftf;

			public static XFunc ftg;

			public static XFunc fth;

			public static XFunc fti;

			public static XFunc ftj;

			public static XFunc ftk;

			public static XFunc ftl;

			public static XFunc ftm;

			public static XFunc ftn;

			public static XFunc fto;

			public static XFunc ftp;

			public static XFunc ftq;

			public static XFunc ftr;

			public static XFunc fts;

			public static XFunc ftt;

			public static XFunc ftu;

			public static XFunc ftv;

			public static XFunc ftw;

			public static XFunc ftx;

			public static XFunc fty;

			public static XFunc ftz;

			public static XFunc fua;

			public static XFunc fub;

			public static XFunc fuc;

			public static XFunc fud;

			public static XFunc fue;

			public static XFunc fuf;

			public static XFunc fug;

			public static XFunc fuh;

			public static XFunc fui;

			public static XFunc fuj;

			public static XFunc fuk;

			public static XFunc ful;

			public static XFunc fum;

			public static XFunc fun;

			public static XFunc fuo;

			public static XFunc fup;

			public static XFunc fuq;

			public static XFunc fur;

			public static XFunc fus;

			public static XFunc fut;

			public static XFunc fuu;

			public static XFunc fuv;

			public static XFunc fuw;

			public static XFunc fux;

			public static XFunc fuy;

			public static XFunc fuz;

			public static XFunc fva;

			public static XFunc fvb;

			public static XFunc fvc;

			public static XFunc fvd;

			public static XFunc fve;

			public static XFunc fvf;

			public static XFunc fvg;

			public static XFunc fvh;

			public static XFunc fvi;

			public static XFunc fvj;

			public static XFunc fvk;

			public static XFunc fvl;

			public static XFunc fvm;

			public static XFunc fvn;

			public static XFunc fvo;

			public static XFunc fvp;

			public static XFunc fvq;

			public static XFunc fvr;

			public static XFunc fvs;

			public static XFunc fvt;

			public static XFunc fvu;

			public static XFunc fvv;

			public static XFunc fvw;

			public static XFunc fvx;

			public static XFunc fvy;

			public static XFunc fvz;

			public static XFunc fwa;

			public static XFunc fwb;

			public static XFunc fwc;

			public static XFunc fwd;

			public static XFunc fwe;

			public static XFunc fwf;

			public static XFunc fwg;

			public static XFunc fwh;

			public static XFunc fwi;

			public static XFunc fwj;

			public static XFunc fwk;

			public static XFunc fwl;

			public static XFunc fwm;

			public static XFunc fwn;

			public static XFunc fwo;

			public static XFunc fwp;

			public static XFunc fwq;

			public static XFunc fwr;

			public static XFunc fws;

			public static XFunc fwt;

			public static XFunc fwu;

			public static XFunc fwv;

			public static XFunc fww;

			public static XFunc fwx;

			public static XFunc fwy;

			public static XFunc fwz;

			public static XFunc fxa;

			public static XFunc fxb;

			public static XFunc fxc;

			public static XFunc fxd;

			public static XFunc fxe;

			public static XFunc fxf;

			public static XFunc fxg;

			public static XFunc fxh;

			public static XFunc fxi;

			public static XFunc fxj;

			public static XFunc fxk;

			public static XFunc fxl;

			public static XFunc fxm;

			public static XFunc fxn;

			public static XFunc fxo;

			public static XFunc fxp;

			public static XFunc fxq;

			public static XFunc fxr;

			/// <summary>
			/// Slot for the context delegate of the TaxBasisTotalAmount rule; Pattern26_Part4 fills
			/// it with a delegate to hbw when it first finds it null.
			/// </summary>
			public static XFunc fxs;

			/// <summary>
			/// Slot for the check delegate (hbx) of the TaxBasisTotalAmount rule.
			/// </summary>
			public static XFunc fxt;

			public static XFunc fxu;

			/// <summary>
			/// Slot for the context delegate (hby) of the rule for TaxTotalAmount whose currencyID
			/// matches neither currency code.
			/// </summary>
			public static XFunc fxv;

			/// <summary>
			/// Slot for that rule's FX-NOT-USED check delegate (hca).
			/// </summary>
			public static XFunc fxw;

			public static XFunc fxx;

			/// <summary>
			/// Slot for the context delegate (hcb) of the rule for TaxTotalAmount in the invoice
			/// currency.
			/// </summary>
			public static XFunc fxy;

			/// <summary>
			/// Slot for the delegate (hcd) that yields the let named codeValue7.
			/// </summary>
			public static XFunc fxz;

			public static XFunc fya;

			public static XFunc fyb;

			/// <summary>
			/// Slot for the fatal FX-CODE check delegate (hce) of the invoice-currency rule.
			/// </summary>
			public static XFunc fyc;

			public static XFunc fyd;

			/// <summary>
			/// Slot for the context delegate (hch) of the rule for TaxTotalAmount in the tax
			/// currency.
			/// </summary>
			public static XFunc fye;

			/// <summary>
			/// Slot for the delegate (hcj) that yields the let named codeValue8.
			/// </summary>
			public static XFunc fyf;

			public static XFunc fyg;

			public static XFunc fyh;

			/// <summary>
			/// Slot for the fatal FX-CODE check delegate (hck) of the tax-currency rule.
			/// </summary>
			public static XFunc fyi;

			/// <summary>
			/// Returns the ram:ApplicableTradeTax children of every
			/// ram:ApplicableHeaderTradeSettlement anywhere in the document, keeping only entries
			/// that pass both fyk and fyl. Example: two settlements with three tax entries each,
			/// where one entry has CategoryCode "G" and TypeCode "vat", give a one-item result,
			/// because fyl upper-cases the type first.
			/// </summary>
			[SpecialName]
			internal List<object> fyj(EvalContext c1)
			{
				// Two-slot array for RT.Union; the first slot gets the filtered tax entries and
				// the second an empty sequence.
				List<object>[] parts = new List<object>[2];
				// Walks from the document root along descendant-or-self over nodes of any kind,
				// then takes the ram:ApplicableHeaderTradeSettlement children, which matches every
				// such element at any depth, not only the one on the fixed path used in
				// Pattern26_Part4.
				List<object> settlements = RT.Axis(RT.Axis(RT.Root(c1), c1, "descendant-or-self", "kind", "node", "", null), c1, "child", "name", "ApplicableHeaderTradeSettlement", "ram", null);
				// Filters go to RT.Axis as an array, in order: category first, type second.
				XFunc[] predicates = new XFunc[2];
				XFunc categoryPredicate = eue;
				// Reads the slot into a local first, so the delegate is created and stored only
				// when the slot is still null; later calls skip the allocation.
				if (categoryPredicate == null)
				{
					categoryPredicate = (eue = new XFunc(eud.fyk));
				}
				predicates[0] = categoryPredicate;
				XFunc typePredicate = euf;
				if (typePredicate == null)
				{
					typePredicate = (euf = new XFunc(eud.fyl));
				}
				predicates[1] = typePredicate;
				// Both filters are applied to each ApplicableTradeTax child, so an entry is kept
				// only if fyk and fyl both hold for it.
				parts[0] = RT.Axis(settlements, c1, "child", "name", "ApplicableTradeTax", "ram", predicates);
				// The empty second part adds nothing, so the union holds just the filtered tax
				// entries.
				parts[1] = RT.Empty();
				// Combines the parts into the single sequence fyj returns.
				return RT.Union(parts);
			}

			/// <summary>
			/// Filter on the current tax entry: true when its ram:CategoryCode child compares equal
			/// to the string "G".
			/// </summary>
			[SpecialName]
			internal List<object> fyk(EvalContext c2)
			{
				// No case folding is done here, so CategoryCode "g" does not match, unlike the
				// TypeCode check in fyl.
				return RT.Cmp("=", false, RT.Axis(RT.Dot(c2), c2, "child", "name", "CategoryCode", "ram", null), RT.S("G"));
			}

			/// <summary>
			/// Filter on the current tax entry: true when the upper-cased ram:TypeCode child equals
			/// "VAT".
			/// </summary>
			[SpecialName]
			internal List<object> fyl(EvalContext c3)
			{
				// upper-case makes "vat", "Vat" and "VAT" all pass, while a value with added
				// spaces such as " VAT" still fails, because nothing is trimmed.
				return RT.Cmp("=", false, RT.Call(c3, "upper-case", new List<object>[]
				{
					RT.Axis(RT.Dot(c3), c3, "child", "name", "TypeCode", "ram", null)
				}), RT.S("VAT"));
			}

			/// <summary>
			/// First step of the chain: converts the current node's ram:RateApplicablePercent to
			/// xs:decimal, then runs fyn with that value under the name "rate".
			/// </summary>
			[SpecialName]
			internal List<object> fym(EvalContext c4)
			{
				// Casting to xs:decimal makes later comparisons numeric, so text such as "0" and
				// "0.00" both become the decimal zero.
				List<object> rate = RT.Call(c4, "xs:decimal", new List<object>[]
				{
					RT.Axis(RT.Dot(c4), c4, "child", "name", "RateApplicablePercent", "ram", null)
				});
				// Same lazy slot pattern as in fyj; ewi keeps the fyn delegate after the first
				// call.
				XFunc body = ewi;
				if (body == null)
				{
					body = (ewi = new XFunc(eud.fyn));
				}
				// Hands the converted rate to fyn under the name "rate"; fyn, fyo and fyp are
				// reached only through this call.
				return RT.ForEach(c4, "rate", rate, body);
			}

			/// <summary>
			/// Second step: takes the space-normalised ram:ExemptionReason of the current node and
			/// runs fyo with it under the name "exempReasonText".
			/// </summary>
			[SpecialName]
			internal List<object> fyn(EvalContext c5)
			{
				// normalize-space trims and collapses whitespace, so "  not   taxed " becomes "not
				// taxed" before it is handed on.
				List<object> reasonText = RT.Call(c5, "normalize-space", new List<object>[]
				{
					RT.Axis(RT.Dot(c5), c5, "child", "name", "ExemptionReason", "ram", null)
				});
				XFunc body = ewh;
				if (body == null)
				{
					body = (ewh = new XFunc(eud.fyo));
				}
				// By this point "rate" has been handed over by fym, so the chain has passed two
				// named values when it reaches fyo.
				return RT.ForEach(c5, "exempReasonText", reasonText, body);
			}

			/// <summary>
			/// Third step: takes the space-normalised ram:ExemptionReasonCode of the current node
			/// and runs fyp with it under the name "exempReasonCode".
			/// </summary>
			[SpecialName]
			internal List<object> fyo(EvalContext c6)
			{
				// Normalising the code as well means a code padded with spaces is passed on in its
				// trimmed form.
				List<object> reasonCode = RT.Call(c6, "normalize-space", new List<object>[]
				{
					RT.Axis(RT.Dot(c6), c6, "child", "name", "ExemptionReasonCode", "ram", null)
				});
				XFunc body = ewg;
				if (body == null)
				{
					body = (ewg = new XFunc(eud.fyp));
				}
				// Last link shown: fyp is reached after "rate", "exempReasonText" and
				// "exempReasonCode" have each been handed over in that order.
				return RT.ForEach(c6, "exempReasonCode", reasonCode, body);
			}
		}

		/// <summary>
		/// Registers four rules on P26 for the header monetary summation amounts. Each AddRule call
		/// takes a context path and a context delegate, and AddLet and AddCheck then attach to the
		/// returned rule. The "?? (slot = ...)" form creates each delegate once and stores it in
		/// its fn slot.
		/// </summary>
		private void Pattern26_Part4()
		{
			// Rule for ram:TaxBasisTotalAmount at its fixed path under the invoice root; hbw is
			// the context delegate.
			CompiledRule taxBasisRule = P26.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxBasisTotalAmount", fn.fxs ?? (fn.fxs = new XFunc(fn.eud.hbw)));
			// Attaches a warning-level FX-NOT-USED check to the TaxBasisTotalAmount rule; its
			// first argument is true, as on the other FX-NOT-USED check and unlike the two FX-CODE
			// checks.
			taxBasisRule.AddCheck(true, "FX-NOT-USED", "warning", "Attribute @currencyID' marked as not used in the given context.", fn.fxt ?? (fn.fxt = new XFunc(fn.eud.hbx)));

			// Rule for ram:TaxTotalAmount whose currencyID matches neither code. "../../" climbs
			// from TaxTotalAmount through SpecifiedTradeSettlementHeaderMonetarySummation to
			// ApplicableHeaderTradeSettlement, where InvoiceCurrencyCode and TaxCurrencyCode are
			// read.
			CompiledRule unusedTaxTotalRule = P26.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount[ not(@currencyID=../../ram:InvoiceCurrencyCode) and  not(@currencyID=../../ram:TaxCurrencyCode)]", fn.fxv ?? (fn.fxv = new XFunc(fn.eud.hby)));
			// Warning-level FX-NOT-USED check for the element variant selected by the previous
			// rule.
			unusedTaxTotalRule.AddCheck(true, "FX-NOT-USED", "warning", "Element variant 'ram:TaxTotalAmount[ not(@currencyID=../../ram:InvoiceCurrencyCode) and not(@currencyID=../../ram:TaxCurrencyCode)]' is marked as not used in the given context.", fn.fxw ?? (fn.fxw = new XFunc(fn.eud.hca)));

			// Rule for ram:TaxTotalAmount whose currencyID equals the invoice currency. With the
			// two rules that follow, these paths split TaxTotalAmount by currency. When
			// InvoiceCurrencyCode and TaxCurrencyCode are equal, an element matches both this rule
			// and the tax-currency rule.
			CompiledRule invoiceCurrencyRule = P26.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount[@currencyID=../../ram:InvoiceCurrencyCode]", fn.fxy ?? (fn.fxy = new XFunc(fn.eud.hcb)));
			// Adds the let codeValue7, computed by hcd, to the invoice-currency rule before its
			// check is added.
			invoiceCurrencyRule.AddLet("codeValue7", fn.fxz ?? (fn.fxz = new XFunc(fn.eud.hcd)));
			// Fatal FX-CODE check on the invoice-currency rule, reporting that the currencyID
			// value is not allowed; its first argument is false.
			invoiceCurrencyRule.AddCheck(false, "FX-CODE", "fatal", "Value of '@currencyID' is not allowed.", fn.fyc ?? (fn.fyc = new XFunc(fn.eud.hce)));

			// Rule for ram:TaxTotalAmount whose currencyID equals the tax currency, built in the
			// same way as the invoice-currency rule.
			CompiledRule taxCurrencyRule = P26.AddRule("/rsm:CrossIndustryInvoice/rsm:SupplyChainTradeTransaction/ram:ApplicableHeaderTradeSettlement/ram:SpecifiedTradeSettlementHeaderMonetarySummation/ram:TaxTotalAmount[@currencyID=../../ram:TaxCurrencyCode]", fn.fye ?? (fn.fye = new XFunc(fn.eud.hch)));
			// Adds the let codeValue8, computed by hcj, to the tax-currency rule ahead of its
			// check.
			taxCurrencyRule.AddLet("codeValue8", fn.fyf ?? (fn.fyf = new XFunc(fn.eud.hcj)));
			// Fatal FX-CODE check on the tax-currency rule, with the same id, severity and message
			// as the invoice-currency check but evaluated by hck.
			taxCurrencyRule.AddCheck(false, "FX-CODE", "fatal", "Value of '@currencyID' is not allowed.", fn.fyi ?? (fn.fyi = new XFunc(fn.eud.hck)));
		}
	}
}
