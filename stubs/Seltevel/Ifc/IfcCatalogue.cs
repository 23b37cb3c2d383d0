// Stands in for the native CAD host: the IFC schema catalogue. Each descriptor accessor of Module1 gives
// one stable native record. The entity and selector records take their names from the static fields of
// IfcEntityDesc and IfcSelectorDesc that hold them. IsDerivedFrom and IsFullySupported answer from the
// parent table of the IFC entity hierarchy below, written from the published IFC2x3 and IFC4 schemas.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ice.IfcApi;
using D = Ice.IfcApi.EntityDesc;

internal static unsafe partial class Module1
{
    public static D* smh() => IfcE(); public static D* smi() => IfcE(); public static D* smj() => IfcE(); public static D* smk() => IfcE(); public static D* sml() => IfcE();
    public static D* smm() => IfcE(); public static D* smn() => IfcE(); public static D* smo() => IfcE(); public static D* smp() => IfcE(); public static D* smq() => IfcE();
    public static D* smr() => IfcE(); public static D* sms() => IfcE(); public static D* smt() => IfcE(); public static D* smu() => IfcE(); public static D* smv() => IfcE();
    public static D* smw() => IfcE(); public static D* smx() => IfcE(); public static D* smy() => IfcE(); public static D* smz() => IfcE(); public static D* sna() => IfcE();
    public static D* snb() => IfcE(); public static D* snc() => IfcE(); public static D* snd() => IfcE(); public static D* sne() => IfcE(); public static D* snf() => IfcE();
    public static D* sng() => IfcE(); public static D* snh() => IfcE(); public static D* sni() => IfcE(); public static D* snj() => IfcE(); public static D* snk() => IfcE();
    public static D* snl() => IfcE(); public static D* snm() => IfcE(); public static D* snn() => IfcE(); public static D* sno() => IfcE(); public static D* snp() => IfcE();
    public static D* snq() => IfcE(); public static D* snr() => IfcE(); public static D* sns() => IfcE(); public static D* snt() => IfcE(); public static D* snu() => IfcE();
    public static D* snv() => IfcE(); public static D* snw() => IfcE(); public static D* snx() => IfcE(); public static D* sny() => IfcE(); public static D* snz() => IfcE();
    public static D* soa() => IfcE(); public static D* sob() => IfcE(); public static D* soc() => IfcE(); public static D* sod() => IfcE(); public static D* soe() => IfcE();
    public static D* sof() => IfcE(); public static D* sog() => IfcE(); public static D* soh() => IfcE(); public static D* soi() => IfcE(); public static D* soj() => IfcE();
    public static D* sok() => IfcE(); public static D* sol() => IfcE(); public static D* som() => IfcE(); public static D* son() => IfcE(); public static D* soo() => IfcE();
    public static D* sop() => IfcE(); public static D* soq() => IfcE(); public static D* sor() => IfcE(); public static D* sos() => IfcE(); public static D* sot() => IfcE();
    public static D* sou() => IfcE(); public static D* sov() => IfcE(); public static D* sow() => IfcE(); public static D* sox() => IfcE(); public static D* soy() => IfcE();
    public static D* soz() => IfcE(); public static D* spa() => IfcE(); public static D* spb() => IfcE(); public static D* spc() => IfcE(); public static D* spd() => IfcE();
    public static D* spe() => IfcE(); public static D* spf() => IfcE(); public static D* spg() => IfcE(); public static D* sph() => IfcE(); public static D* spi() => IfcE();
    public static D* spj() => IfcE(); public static D* spk() => IfcE(); public static D* spl() => IfcE(); public static D* spm() => IfcE(); public static D* spn() => IfcE();
    public static D* spo() => IfcE(); public static D* spp() => IfcE(); public static D* spq() => IfcE(); public static D* spr() => IfcE(); public static D* sps() => IfcE();
    public static D* spt() => IfcE(); public static D* spu() => IfcE(); public static D* spv() => IfcE(); public static D* spw() => IfcE(); public static D* spx() => IfcE();
    public static D* spy() => IfcE(); public static D* spz() => IfcE(); public static D* sqa() => IfcE(); public static D* sqb() => IfcE(); public static D* sqc() => IfcE();
    public static D* sqd() => IfcE(); public static D* sqe() => IfcE(); public static D* sqf() => IfcE(); public static D* sqg() => IfcE(); public static D* sqh() => IfcE();
    public static D* sqi() => IfcE(); public static D* sqj() => IfcE(); public static D* sqk() => IfcE(); public static D* sql() => IfcE(); public static D* sqm() => IfcE();
    public static D* sqn() => IfcE(); public static D* sqo() => IfcE(); public static D* sqp() => IfcE(); public static D* sqq() => IfcE(); public static D* sqr() => IfcE();
    public static D* sqs() => IfcE(); public static D* sqt() => IfcE(); public static D* squ() => IfcE(); public static D* sqv() => IfcE(); public static D* sqw() => IfcE();
    public static D* sqx() => IfcE(); public static D* sqy() => IfcE(); public static D* sqz() => IfcE(); public static D* sra() => IfcE(); public static D* srb() => IfcE();
    public static D* src() => IfcE(); public static D* srd() => IfcE(); public static D* sre() => IfcE(); public static D* srf() => IfcE(); public static D* srg() => IfcE();
    public static D* srh() => IfcE(); public static D* sri() => IfcE(); public static D* srj() => IfcE(); public static D* srk() => IfcE(); public static D* srl() => IfcE();
    public static D* srm() => IfcE(); public static D* srn() => IfcE(); public static D* sro() => IfcE(); public static D* srp() => IfcE(); public static D* srq() => IfcE();
    public static D* srr() => IfcE(); public static D* srs() => IfcE(); public static D* srt() => IfcE(); public static D* sru() => IfcE(); public static D* srv() => IfcE();
    public static D* srw() => IfcE(); public static D* srx() => IfcE(); public static D* sry() => IfcE(); public static D* srz() => IfcE(); public static D* ssa() => IfcE();
    public static D* ssb() => IfcE(); public static D* ssc() => IfcE(); public static D* ssd() => IfcE(); public static D* sse() => IfcE(); public static D* ssf() => IfcE();
    public static D* ssg() => IfcE(); public static D* ssh() => IfcE(); public static D* ssi() => IfcE(); public static D* ssj() => IfcE(); public static D* ssk() => IfcE();
    public static D* ssl() => IfcE(); public static D* ssm() => IfcE(); public static D* ssn() => IfcE(); public static D* sso() => IfcE(); public static D* ssp() => IfcE();
    public static D* ssq() => IfcE(); public static D* ssr() => IfcE(); public static D* sss() => IfcE(); public static D* sst() => IfcE(); public static D* ssu() => IfcE();
    public static D* ssv() => IfcE(); public static D* ssw() => IfcE(); public static D* ssx() => IfcE(); public static D* ssy() => IfcE(); public static D* ssz() => IfcE();
    public static D* sta() => IfcE(); public static D* stb() => IfcE(); public static D* stc() => IfcE(); public static D* std() => IfcE(); public static D* ste() => IfcE();
    public static D* stf() => IfcE(); public static D* stg() => IfcE(); public static D* sth() => IfcE(); public static D* sti() => IfcE(); public static D* stj() => IfcE();
    public static D* stk() => IfcE(); public static D* stl() => IfcE(); public static D* stm() => IfcE(); public static D* stn() => IfcE(); public static D* sto() => IfcE();
    public static D* stp() => IfcE(); public static D* stq() => IfcE(); public static D* str() => IfcE(); public static D* sts() => IfcE(); public static D* stt() => IfcE();
    public static D* stu() => IfcE(); public static D* stv() => IfcE(); public static D* stw() => IfcE(); public static D* stx() => IfcE(); public static D* sty() => IfcE();
    public static D* stz() => IfcE(); public static D* sua() => IfcE(); public static D* sub() => IfcE(); public static D* suc() => IfcE(); public static D* sud() => IfcE();
    public static D* sue() => IfcE(); public static D* suf() => IfcE(); public static D* sug() => IfcE(); public static D* suh() => IfcE(); public static D* sui() => IfcE();
    public static D* suj() => IfcE(); public static D* suk() => IfcE(); public static D* sul() => IfcE(); public static D* sum() => IfcE(); public static D* sun() => IfcE();
    public static D* suo() => IfcE(); public static D* sup() => IfcE(); public static D* suq() => IfcE(); public static D* sur() => IfcE(); public static D* sus() => IfcE();
    public static D* sut() => IfcE(); public static D* suu() => IfcE(); public static D* suv() => IfcE(); public static D* suw() => IfcE(); public static D* sux() => IfcE();
    public static D* suy() => IfcE(); public static D* suz() => IfcE(); public static D* sva() => IfcE(); public static D* svb() => IfcE(); public static D* svc() => IfcE();
    public static D* svd() => IfcE(); public static D* sve() => IfcE(); public static D* svf() => IfcE(); public static D* svg() => IfcE(); public static D* svh() => IfcE();
    public static D* svi() => IfcE(); public static D* svj() => IfcE(); public static D* svk() => IfcE(); public static D* svl() => IfcE(); public static D* svm() => IfcE();
    public static D* svn() => IfcE(); public static D* svo() => IfcE(); public static D* svp() => IfcE(); public static D* svq() => IfcE(); public static D* svr() => IfcE();
    public static D* svs() => IfcE(); public static D* svt() => IfcE(); public static D* svu() => IfcE(); public static D* svv() => IfcE(); public static D* svw() => IfcE();
    public static D* svx() => IfcE(); public static D* svy() => IfcE(); public static D* svz() => IfcE(); public static D* swa() => IfcE(); public static D* swb() => IfcE();
    public static D* swc() => IfcE(); public static D* swd() => IfcE(); public static D* swe() => IfcE(); public static D* swf() => IfcE(); public static D* swg() => IfcE();
    public static D* swh() => IfcE(); public static D* swi() => IfcE(); public static D* swj() => IfcE(); public static D* swk() => IfcE(); public static D* swl() => IfcE();
    public static D* swm() => IfcE(); public static D* swn() => IfcE(); public static D* swo() => IfcE(); public static D* swp() => IfcE(); public static D* swq() => IfcE();
    public static D* swr() => IfcE(); public static D* sws() => IfcE(); public static D* swt() => IfcE(); public static D* swu() => IfcE(); public static D* swv() => IfcE();
    public static D* sww() => IfcE(); public static D* swx() => IfcE(); public static D* swy() => IfcE(); public static D* swz() => IfcE(); public static D* sxa() => IfcE();
    public static D* sxb() => IfcE(); public static D* sxc() => IfcE(); public static D* sxd() => IfcE(); public static D* sxe() => IfcE(); public static D* sxf() => IfcE();
    public static D* sxg() => IfcE(); public static D* sxh() => IfcE(); public static D* sxi() => IfcE(); public static D* sxj() => IfcE(); public static D* sxk() => IfcE();
    public static D* sxl() => IfcE(); public static D* sxm() => IfcE(); public static D* sxn() => IfcE(); public static D* sxo() => IfcE(); public static D* sxp() => IfcE();
    public static D* sxq() => IfcE(); public static D* sxr() => IfcE(); public static D* sxs() => IfcE(); public static D* sxt() => IfcE(); public static D* sxu() => IfcE();
    public static D* sxv() => IfcE(); public static D* sxw() => IfcE(); public static D* sxx() => IfcE(); public static D* sxy() => IfcE(); public static D* sxz() => IfcE();
    public static D* sya() => IfcE(); public static D* syb() => IfcE(); public static D* syc() => IfcE(); public static D* syd() => IfcE(); public static D* sye() => IfcE();
    public static D* syf() => IfcE(); public static D* syg() => IfcE(); public static D* syh() => IfcE(); public static D* syi() => IfcE(); public static D* syj() => IfcE();
    public static D* syk() => IfcE(); public static D* syl() => IfcE(); public static D* sym() => IfcE(); public static D* syn() => IfcE(); public static D* syo() => IfcE();
    public static D* syp() => IfcE(); public static D* syq() => IfcE(); public static D* syr() => IfcE(); public static D* sys() => IfcE(); public static D* syt() => IfcE();
    public static D* syu() => IfcE(); public static D* syv() => IfcE(); public static D* syw() => IfcE(); public static D* syx() => IfcE(); public static D* syy() => IfcE();
    public static D* syz() => IfcE(); public static D* sza() => IfcE(); public static D* szb() => IfcE(); public static D* szc() => IfcE(); public static D* szd() => IfcE();
    public static D* sze() => IfcE(); public static D* szf() => IfcE(); public static D* szg() => IfcE(); public static D* szh() => IfcE(); public static D* szi() => IfcE();
    public static D* szj() => IfcE(); public static D* szk() => IfcE(); public static D* szl() => IfcE(); public static D* szm() => IfcE(); public static D* szn() => IfcE();
    public static D* szo() => IfcE(); public static D* szp() => IfcE(); public static D* szq() => IfcE(); public static D* szr() => IfcE(); public static D* szs() => IfcE();
    public static D* szt() => IfcE(); public static D* szu() => IfcE(); public static D* szv() => IfcE(); public static D* szw() => IfcE(); public static D* szx() => IfcE();
    public static D* szy() => IfcE(); public static D* szz() => IfcE(); public static D* taa() => IfcE(); public static D* tab() => IfcE(); public static D* tac() => IfcE();
    public static D* tad() => IfcE(); public static D* tae() => IfcE(); public static D* taf() => IfcE(); public static D* tag() => IfcE(); public static D* tah() => IfcE();
    public static D* tai() => IfcE(); public static D* taj() => IfcE(); public static D* tak() => IfcE(); public static D* tal() => IfcE(); public static D* tam() => IfcE();
    public static D* tan() => IfcE(); public static D* tao() => IfcE(); public static D* tap() => IfcE(); public static D* taq() => IfcE(); public static D* tar() => IfcE();
    public static D* tas() => IfcE(); public static D* tat() => IfcE(); public static D* tau() => IfcE(); public static D* tav() => IfcE(); public static D* taw() => IfcE();
    public static D* tax() => IfcE(); public static D* tay() => IfcE(); public static D* taz() => IfcE(); public static D* tba() => IfcE(); public static D* tbb() => IfcE();
    public static D* tbc() => IfcE(); public static D* tbd() => IfcE(); public static D* tbe() => IfcE(); public static D* tbf() => IfcE(); public static D* tbg() => IfcE();
    public static D* tbh() => IfcE(); public static D* tbi() => IfcE(); public static D* tbj() => IfcE(); public static D* tbk() => IfcE(); public static D* tbl() => IfcE();
    public static D* tbm() => IfcE(); public static D* tbn() => IfcE(); public static D* tbo() => IfcE(); public static D* tbp() => IfcE(); public static D* tbq() => IfcE();
    public static D* tbr() => IfcE(); public static D* tbs() => IfcE(); public static D* tbt() => IfcE(); public static D* tbu() => IfcE(); public static D* tbv() => IfcE();
    public static D* tbw() => IfcE(); public static D* tbx() => IfcE(); public static D* tby() => IfcE(); public static D* tbz() => IfcE(); public static D* tca() => IfcE();
    public static D* tcb() => IfcE(); public static D* tcc() => IfcE(); public static D* tcd() => IfcE(); public static D* tce() => IfcE(); public static D* tcf() => IfcE();
    public static D* tcg() => IfcE(); public static D* tch() => IfcE(); public static D* tci() => IfcE(); public static D* tcj() => IfcE(); public static D* tck() => IfcE();
    public static D* tcl() => IfcE(); public static D* tcm() => IfcE(); public static D* tcn() => IfcE(); public static D* tco() => IfcE(); public static D* tcp() => IfcE();
    public static D* tcq() => IfcE(); public static D* tcr() => IfcE(); public static D* tcs() => IfcE(); public static D* tct() => IfcE(); public static D* tcu() => IfcE();
    public static D* tcv() => IfcE(); public static D* tcw() => IfcE(); public static D* tcx() => IfcE(); public static D* tcy() => IfcE(); public static D* tcz() => IfcE();
    public static D* tda() => IfcE(); public static D* tdb() => IfcE(); public static D* tdc() => IfcE(); public static D* tdd() => IfcE(); public static D* tde() => IfcE();
    public static D* tdf() => IfcE(); public static D* tdg() => IfcE(); public static D* tdh() => IfcE(); public static D* tdi() => IfcE(); public static D* tdj() => IfcE();
    public static D* tdk() => IfcE(); public static D* tdl() => IfcE(); public static D* tdm() => IfcE(); public static D* tdn() => IfcE(); public static D* tdo() => IfcE();
    public static D* tdp() => IfcE(); public static D* tdq() => IfcE(); public static D* tdr() => IfcE(); public static D* tds() => IfcE(); public static D* tdt() => IfcE();
    public static D* tdu() => IfcE(); public static D* tdv() => IfcE(); public static D* tdw() => IfcE(); public static D* tdx() => IfcE(); public static D* tdy() => IfcE();
    public static D* tdz() => IfcE(); public static D* tea() => IfcE(); public static D* teb() => IfcE(); public static D* tec() => IfcE(); public static D* ted() => IfcE();
    public static D* tee() => IfcE(); public static D* tef() => IfcE(); public static D* teg() => IfcE(); public static D* teh() => IfcE(); public static D* tei() => IfcE();
    public static D* tej() => IfcE(); public static D* tek() => IfcE(); public static D* tel() => IfcE(); public static D* tem() => IfcE(); public static D* ten() => IfcE();
    public static D* teo() => IfcE(); public static D* tep() => IfcE(); public static D* teq() => IfcE(); public static D* ter() => IfcE(); public static D* tes() => IfcE();
    public static D* tet() => IfcE(); public static D* teu() => IfcE(); public static D* tev() => IfcE(); public static D* tew() => IfcE(); public static D* tex() => IfcE();
    public static D* tey() => IfcE(); public static D* tez() => IfcE(); public static D* tfa() => IfcE(); public static D* tfb() => IfcE(); public static D* tfc() => IfcE();
    public static D* tfd() => IfcE(); public static D* tfe() => IfcE(); public static D* tff() => IfcE(); public static D* tfg() => IfcE(); public static D* tfh() => IfcE();
    public static D* tfi() => IfcE(); public static D* tfj() => IfcE(); public static D* tfk() => IfcE(); public static D* tfl() => IfcE(); public static D* tfm() => IfcE();
    public static D* tfn() => IfcE(); public static D* tfo() => IfcE(); public static D* tfp() => IfcE(); public static D* tfq() => IfcE(); public static D* tfr() => IfcE();
    public static D* tfs() => IfcE(); public static D* tft() => IfcE(); public static D* tfu() => IfcE(); public static D* tfv() => IfcE(); public static D* tfw() => IfcE();
    public static D* tfx() => IfcE(); public static D* tfy() => IfcE(); public static D* tfz() => IfcE(); public static D* tga() => IfcE(); public static D* tgb() => IfcE();
    public static D* tgc() => IfcE(); public static D* tgd() => IfcE(); public static D* tge() => IfcE(); public static D* tgf() => IfcE(); public static D* tgg() => IfcE();
    public static D* tgh() => IfcE(); public static D* tgi() => IfcE(); public static D* tgj() => IfcE(); public static D* tgk() => IfcE(); public static D* tgl() => IfcE();
    public static D* tgm() => IfcE(); public static D* tgn() => IfcE(); public static D* tgo() => IfcE(); public static D* tgp() => IfcE(); public static D* tgq() => IfcE();
    public static D* tgr() => IfcE(); public static D* tgs() => IfcE(); public static D* tgt() => IfcE(); public static D* tgu() => IfcE(); public static D* tgv() => IfcE();
    public static D* tgw() => IfcE(); public static D* tgx() => IfcE(); public static D* tgy() => IfcE(); public static D* tgz() => IfcE(); public static D* tha() => IfcE();
    public static D* thb() => IfcE(); public static D* thc() => IfcE(); public static D* thd() => IfcE(); public static D* the() => IfcE(); public static D* thf() => IfcE();
    public static D* thg() => IfcE(); public static D* thh() => IfcE(); public static D* thi() => IfcE(); public static D* thj() => IfcE(); public static D* thk() => IfcE();
    public static D* thl() => IfcE(); public static D* thm() => IfcE(); public static D* thn() => IfcE(); public static D* tho() => IfcE(); public static D* thp() => IfcE();
    public static D* thq() => IfcE(); public static D* thr() => IfcE(); public static D* ths() => IfcE(); public static D* tht() => IfcE(); public static D* thu() => IfcE();
    public static D* thv() => IfcE(); public static D* thw() => IfcE(); public static D* thx() => IfcE(); public static D* thy() => IfcE(); public static D* thz() => IfcE();
    public static D* tia() => IfcE(); public static D* tib() => IfcE(); public static D* tic() => IfcE(); public static D* tid() => IfcE(); public static D* tie() => IfcE();
    public static D* tif() => IfcE(); public static D* tig() => IfcE(); public static D* tih() => IfcE(); public static D* tii() => IfcE(); public static D* tij() => IfcE();
    public static D* tik() => IfcE(); public static D* til() => IfcE(); public static D* tim() => IfcE(); public static D* tin() => IfcE(); public static D* tio() => IfcE();
    public static D* tip() => IfcE(); public static D* tiq() => IfcE(); public static D* tir() => IfcE(); public static D* tis() => IfcE(); public static D* tit() => IfcE();
    public static D* tiu() => IfcE(); public static D* tiv() => IfcE(); public static D* tiw() => IfcE(); public static D* tix() => IfcE(); public static D* tiy() => IfcE();
    public static D* tiz() => IfcE(); public static D* tja() => IfcE(); public static D* tjb() => IfcE(); public static D* tjc() => IfcE(); public static D* tjd() => IfcE();
    public static D* tje() => IfcE(); public static D* tjf() => IfcE(); public static D* tjg() => IfcE(); public static D* tjh() => IfcE(); public static D* tji() => IfcE();
    public static D* tjj() => IfcE(); public static D* tjk() => IfcE(); public static D* tjl() => IfcE(); public static D* tjm() => IfcE(); public static D* tjn() => IfcE();
    public static D* tjo() => IfcE(); public static D* tjp() => IfcE(); public static D* tjq() => IfcE(); public static D* tjr() => IfcE(); public static D* tjs() => IfcE();
    public static D* tjt() => IfcE(); public static D* tju() => IfcE(); public static D* tjv() => IfcE(); public static D* tjw() => IfcE(); public static D* tjx() => IfcE();
    public static D* tjy() => IfcE(); public static D* tjz() => IfcE(); public static D* tka() => IfcE(); public static D* tkb() => IfcE(); public static D* tkc() => IfcE();
    public static D* tkd() => IfcE(); public static D* tke() => IfcE(); public static D* tkf() => IfcE(); public static D* tkg() => IfcE(); public static D* tkh() => IfcE();
    public static D* tki() => IfcE(); public static D* tkj() => IfcE(); public static D* tkk() => IfcE(); public static D* tkl() => IfcE(); public static D* tkm() => IfcE();
    public static D* tkn() => IfcE(); public static D* tko() => IfcE(); public static D* tkp() => IfcE(); public static D* tkq() => IfcE(); public static D* tkr() => IfcE();
    public static D* tks() => IfcE(); public static D* tkt() => IfcE(); public static D* tku() => IfcE(); public static D* tkv() => IfcE(); public static D* tkw() => IfcE();
    public static D* tkx() => IfcE(); public static D* tky() => IfcE(); public static D* tkz() => IfcE(); public static D* tla() => IfcE(); public static D* tlb() => IfcE();
    public static D* tlc() => IfcE(); public static D* tld() => IfcE(); public static D* tle() => IfcE(); public static D* tlf() => IfcE(); public static D* tlg() => IfcE();
    public static D* tlh() => IfcE(); public static D* tli() => IfcE(); public static D* tlj() => IfcE(); public static D* tlk() => IfcE(); public static D* tll() => IfcE();
    public static D* tlm() => IfcE(); public static D* tln() => IfcE(); public static D* tlo() => IfcE(); public static D* tlp() => IfcE(); public static D* tlq() => IfcE();
    public static D* tlr() => IfcE(); public static D* tls() => IfcE(); public static D* tlt() => IfcE(); public static D* tlu() => IfcE(); public static D* tlv() => IfcE();
    public static D* tlw() => IfcE(); public static D* tlx() => IfcE(); public static D* tly() => IfcE(); public static D* tlz() => IfcE(); public static D* tma() => IfcE();
    public static D* tmb() => IfcE(); public static D* tmc() => IfcE(); public static D* tmd() => IfcE(); public static D* tme() => IfcE(); public static D* tmf() => IfcE();
    public static D* tmg() => IfcE(); public static D* tmh() => IfcE(); public static D* tmi() => IfcE(); public static D* tmj() => IfcE(); public static D* tmk() => IfcE();
    public static D* tml() => IfcE(); public static D* tmm() => IfcE(); public static D* tmn() => IfcE(); public static D* tmo() => IfcE(); public static D* tmp() => IfcE();
    public static D* tmq() => IfcE(); public static D* tmr() => IfcE(); public static D* tms() => IfcE(); public static D* tmt() => IfcE(); public static D* tmu() => IfcE();
    public static D* tmv() => IfcE(); public static D* tmw() => IfcE(); public static D* tmx() => IfcE(); public static D* tmy() => IfcE(); public static D* tmz() => IfcE();
    public static D* tna() => IfcE(); public static D* tnb() => IfcE(); public static D* tnc() => IfcE(); public static D* tnd() => IfcE(); public static D* tne() => IfcE();
    public static D* tnf() => IfcE(); public static D* tng() => IfcE(); public static D* tnh() => IfcE(); public static D* tni() => IfcE(); public static D* tnj() => IfcE();
    public static D* tnk() => IfcE(); public static D* tnl() => IfcE(); public static D* tnm() => IfcE(); public static D* tnn() => IfcE(); public static D* tno() => IfcE();
    public static D* tnp() => IfcE(); public static D* tnq() => IfcE(); public static D* tnr() => IfcE(); public static D* tns() => IfcE(); public static D* tnt() => IfcE();
    public static D* tnu() => IfcE(); public static D* tnv() => IfcE(); public static D* tnw() => IfcE(); public static D* tnx() => IfcE(); public static D* tny() => IfcE();
    public static D* tnz() => IfcE(); public static D* toa() => IfcE(); public static D* tob() => IfcE(); public static D* toc() => IfcE(); public static D* tod() => IfcE();
    public static D* toe() => IfcE(); public static D* tof() => IfcE(); public static D* tog() => IfcE(); public static D* toh() => IfcE(); public static D* toi() => IfcE();
    public static D* toj() => IfcE(); public static D* tok() => IfcE(); public static D* tol() => IfcE(); public static D* tom() => IfcE(); public static D* ton() => IfcE();
    public static D* too() => IfcE(); public static D* top() => IfcE(); public static D* toq() => IfcE(); public static D* tor() => IfcE(); public static D* tos() => IfcE();
    public static D* tot() => IfcE(); public static D* tou() => IfcE(); public static D* tov() => IfcE(); public static D* tow() => IfcE(); public static D* tox() => IfcE();
    public static D* toy() => IfcE(); public static D* toz() => IfcE(); public static D* tpa() => IfcE(); public static D* tpb() => IfcE(); public static D* tpc() => IfcE();
    public static D* tpd() => IfcE(); public static D* tpe() => IfcE(); public static D* tpf() => IfcE(); public static D* tpg() => IfcE(); public static D* tph() => IfcE();
    public static D* tpi() => IfcE(); public static D* tpj() => IfcE(); public static D* tpk() => IfcE(); public static D* tpl() => IfcE(); public static D* tpm() => IfcE();
    public static D* tpn() => IfcE(); public static D* tpo() => IfcE(); public static D* tpp() => IfcE(); public static D* tpq() => IfcE(); public static D* tpr() => IfcE();
    public static D* tps() => IfcE(); public static D* tpt() => IfcE(); public static D* tpu() => IfcE(); public static D* tpv() => IfcE(); public static D* tpw() => IfcE();
    public static D* tpx() => IfcE(); public static D* tpy() => IfcE(); public static D* tpz() => IfcE(); public static D* tqa() => IfcE(); public static D* tqb() => IfcE();
    public static D* tqc() => IfcE(); public static D* tqd() => IfcE(); public static D* tqe() => IfcE(); public static D* tqf() => IfcE(); public static D* tqg() => IfcE();
    public static D* tqh() => IfcE(); public static D* tqi() => IfcE(); public static D* tqj() => IfcE(); public static D* tqk() => IfcE(); public static D* tql() => IfcE();
    public static D* tqm() => IfcE(); public static D* tqn() => IfcE(); public static D* tqo() => IfcE(); public static D* tqp() => IfcE(); public static D* tqq() => IfcE();
    public static D* tqr() => IfcE(); public static D* tqs() => IfcE(); public static D* tqt() => IfcE(); public static D* tqu() => IfcE(); public static D* tqv() => IfcE();
    public static D* tqw() => IfcE(); public static D* tqx() => IfcE(); public static D* tqy() => IfcE(); public static D* tqz() => IfcE(); public static D* tra() => IfcE();
    public static D* trb() => IfcE(); public static D* trc() => IfcE(); public static D* trd() => IfcE(); public static D* tre() => IfcE(); public static D* trf() => IfcE();
    public static D* trg() => IfcE(); public static D* trh() => IfcE(); public static D* tri() => IfcE(); public static D* trj() => IfcE(); public static D* trk() => IfcE();
    public static D* trl() => IfcE(); public static D* trm() => IfcE(); public static D* trn() => IfcE(); public static D* tro() => IfcE(); public static D* trp() => IfcE();
    public static D* trq() => IfcE(); public static D* trr() => IfcE(); public static D* trs() => IfcE(); public static D* trt() => IfcE(); public static D* tru() => IfcE();
    public static D* trv() => IfcE(); public static D* trw() => IfcE(); public static D* trx() => IfcE(); public static D* trxa() => IfcE(); public static D* @try() => IfcE();
    public static D* trz() => IfcE(); public static D* tsa() => IfcE(); public static D* tsb() => IfcE(); public static D* tsc() => IfcE(); public static D* tsd() => IfcE();
    public static D* tse() => IfcE(); public static D* tsf() => IfcE(); public static D* tsg() => IfcE(); public static D* tsh() => IfcE(); public static D* tsi() => IfcE();
    public static D* tsj() => IfcE(); public static D* tsk() => IfcE(); public static D* tsl() => IfcE(); public static D* tsm() => IfcE(); public static D* tsn() => IfcE();
    public static D* tso() => IfcE(); public static D* tsp() => IfcE(); public static D* tsq() => IfcE(); public static D* tsr() => IfcE(); public static D* tss() => IfcE();
    public static D* tst() => IfcE(); public static D* tsu() => IfcE(); public static D* tsv() => IfcE(); public static D* tsw() => IfcE(); public static D* tsx() => IfcE();
    public static D* tsy() => IfcE(); public static D* tsz() => IfcE(); public static D* tta() => IfcE(); public static D* ttb() => IfcE(); public static D* ttc() => IfcE();
    public static D* ttd() => IfcE(); public static D* tte() => IfcE(); public static D* ttf() => IfcE(); public static D* ttg() => IfcE(); public static D* tth() => IfcE();
    public static D* tti() => IfcE(); public static D* ttj() => IfcE(); public static D* ttk() => IfcE(); public static D* ttl() => IfcE(); public static D* ttm() => IfcE();
    public static D* ttn() => IfcE(); public static D* tto() => IfcE(); public static D* ttp() => IfcE(); public static D* ttq() => IfcE(); public static D* ttr() => IfcE();
    public static D* tts() => IfcE(); public static D* ttt() => IfcE(); public static D* ttu() => IfcE(); public static D* ttv() => IfcE(); public static D* ttw() => IfcE();
    public static D* ttx() => IfcE(); public static D* tty() => IfcE(); public static D* ttz() => IfcE(); public static D* tua() => IfcE(); public static D* tub() => IfcE();
    public static D* tuc() => IfcE(); public static D* tud() => IfcE(); public static D* tue() => IfcE(); public static D* tuf() => IfcE(); public static D* tug() => IfcE();
    public static D* tuh() => IfcE(); public static D* tui() => IfcE(); public static D* tuj() => IfcE(); public static D* tuk() => IfcE(); public static D* tul() => IfcE();
    public static D* tum() => IfcE(); public static D* tun() => IfcE(); public static D* tuo() => IfcE(); public static D* tup() => IfcE(); public static D* tuq() => IfcE();
    public static D* tur() => IfcE(); public static D* tus() => IfcE(); public static D* tut() => IfcE(); public static D* tuu() => IfcE(); public static D* tuv() => IfcE();
    public static D* tuw() => IfcE(); public static D* tux() => IfcE(); public static D* tuy() => IfcE(); public static D* tuz() => IfcE(); public static D* tva() => IfcE();
    public static D* tvb() => IfcE(); public static D* tvc() => IfcE(); public static D* tvd() => IfcE(); public static D* tve() => IfcE(); public static D* tvf() => IfcE();
    public static D* tvg() => IfcE(); public static D* tvh() => IfcE(); public static D* tvi() => IfcE(); public static D* tvj() => IfcE(); public static D* tvk() => IfcE();
    public static IntPtr sgm() => IfcP(); public static IntPtr sgn() => IfcP(); public static IntPtr sgo() => IfcP(); public static IntPtr sgp() => IfcP(); public static IntPtr sgq() => IfcP();
    public static IntPtr sgr() => IfcP(); public static IntPtr sgs() => IfcP(); public static IntPtr sgt() => IfcP(); public static IntPtr sgu() => IfcP(); public static IntPtr sgv() => IfcP();
    public static IntPtr sgw() => IfcP(); public static IntPtr sgx() => IfcP(); public static IntPtr sgy() => IfcP(); public static IntPtr sgz() => IfcP(); public static IntPtr sg0() => IfcP();
    public static IntPtr sg1() => IfcP(); public static IntPtr sg2() => IfcP(); public static IntPtr sg3() => IfcP(); public static IntPtr sg4() => IfcP(); public static IntPtr sg5() => IfcP();
    public static IntPtr sg6() => IfcP(); public static IntPtr sg7() => IfcP(); public static IntPtr sg8() => IfcP(); public static IntPtr sg9() => IfcP(); public static IntPtr sha() => IfcP();
    public static IntPtr shb() => IfcP(); public static IntPtr shc() => IfcP(); public static IntPtr shd() => IfcP(); public static IntPtr she() => IfcP(); public static IntPtr shf() => IfcP();
    public static IntPtr shg() => IfcP(); public static IntPtr shh() => IfcP(); public static IntPtr shi() => IfcP(); public static IntPtr shj() => IfcP(); public static IntPtr shk() => IfcP();
    public static IntPtr shl() => IfcP(); public static IntPtr shm() => IfcP(); public static IntPtr shn() => IfcP(); public static IntPtr sho() => IfcP(); public static IntPtr shp() => IfcP();
    public static IntPtr shq() => IfcP(); public static IntPtr shr() => IfcP(); public static IntPtr shs() => IfcP(); public static IntPtr sht() => IfcP(); public static IntPtr shu() => IfcP();
    public static IntPtr shv() => IfcP(); public static IntPtr shw() => IfcP(); public static IntPtr shx() => IfcP(); public static IntPtr shy() => IfcP(); public static IntPtr shz() => IfcP();
    public static IntPtr sh0() => IfcP(); public static IntPtr sh1() => IfcP(); public static IntPtr sh2() => IfcP(); public static IntPtr sh3() => IfcP(); public static IntPtr sh4() => IfcP();
    public static IntPtr sh5() => IfcP(); public static IntPtr sh6() => IfcP(); public static IntPtr sh7() => IfcP(); public static IntPtr sh8() => IfcP(); public static IntPtr sh9() => IfcP();
    public static IntPtr shaa() => IfcP(); public static IntPtr shba() => IfcP(); public static IntPtr shca() => IfcP(); public static IntPtr shda() => IfcP(); public static IntPtr sheb() => IfcP();
    public static IntPtr shfb() => IfcP(); public static IntPtr shgb() => IfcP(); public static IntPtr shhb() => IfcP();
    public static IntPtr Array_1_2_soIfcLengthMeasure() => IfcP(); public static IntPtr Array_1_2_sodouble() => IfcP(); public static IntPtr List_0_soIfcInteger() => IfcP();
    public static IntPtr List_0_soint() => IfcP(); public static IntPtr List_1_2_soIfcLengthMeasure() => IfcP(); public static IntPtr List_1_2_soIfcPcurve() => IfcP();
    public static IntPtr List_1_3_soIfcLengthMeasure() => IfcP(); public static IntPtr List_1_8_soIfcSoundValue() => IfcP(); public static IntPtr List_1_soIfcActorRole() => IfcP();
    public static IntPtr List_1_soIfcAddress() => IfcP(); public static IntPtr List_1_soIfcAlignment2DHorizontalSegment() => IfcP(); public static IntPtr List_1_soIfcAlignment2DVerticalSegment() => IfcP();
    public static IntPtr List_1_soIfcAppliedValue() => IfcP(); public static IntPtr List_1_soIfcBendingParameterSelect() => IfcP(); public static IntPtr List_1_soIfcBinary() => IfcP();
    public static IntPtr List_1_soIfcCompositeCurveSegment() => IfcP(); public static IntPtr List_1_soIfcConstraint() => IfcP(); public static IntPtr List_1_soIfcCostValue() => IfcP();
    public static IntPtr List_1_soIfcCurveStyleFontPattern() => IfcP(); public static IntPtr List_1_soIfcDateTimeSelect() => IfcP(); public static IntPtr List_1_soIfcDistanceExpression() => IfcP();
    public static IntPtr List_1_soIfcGridAxis() => IfcP(); public static IntPtr List_1_soIfcIdentifier() => IfcP(); public static IntPtr List_1_soIfcIndexedPolygonalFace() => IfcP();
    public static IntPtr List_1_soIfcInteger() => IfcP(); public static IntPtr List_1_soIfcIrregularTimeSeriesValue() => IfcP(); public static IntPtr List_1_soIfcLabel() => IfcP();
    public static IntPtr List_1_soIfcLightDistributionData() => IfcP(); public static IntPtr List_1_soIfcLuminousIntensityDistributionMeasure() => IfcP(); public static IntPtr List_1_soIfcMaterial() => IfcP();
    public static IntPtr List_1_soIfcMaterialLayer() => IfcP(); public static IntPtr List_1_soIfcMaterialProfile() => IfcP(); public static IntPtr List_1_soIfcObjectDefinition() => IfcP();
    public static IntPtr List_1_soIfcOrientedEdge() => IfcP(); public static IntPtr List_1_soIfcPhysicalQuantity() => IfcP(); public static IntPtr List_1_soIfcPlaneAngleMeasure() => IfcP();
    public static IntPtr List_1_soIfcPositiveInteger() => IfcP(); public static IntPtr List_1_soIfcReal() => IfcP(); public static IntPtr List_1_soIfcRelAssignsToProjectOrder() => IfcP();
    public static IntPtr List_1_soIfcRepresentation() => IfcP(); public static IntPtr List_1_soIfcRepresentationMap() => IfcP(); public static IntPtr List_1_soIfcSectionReinforcementProperties() => IfcP();
    public static IntPtr List_1_soIfcSegmentIndexSelect() => IfcP(); public static IntPtr List_1_soIfcShapeModel() => IfcP(); public static IntPtr List_1_soIfcSimpleValue() => IfcP();
    public static IntPtr List_1_soIfcStructuralLoad() => IfcP(); public static IntPtr List_1_soIfcStructuralLoadOrResult() => IfcP(); public static IntPtr List_1_soIfcSurfaceTexture() => IfcP();
    public static IntPtr List_1_soIfcTableColumn() => IfcP(); public static IntPtr List_1_soIfcTableRow() => IfcP(); public static IntPtr List_1_soIfcText() => IfcP();
    public static IntPtr List_1_soIfcTextFontName() => IfcP(); public static IntPtr List_1_soIfcTimePeriod() => IfcP(); public static IntPtr List_1_soIfcTimeSeriesValue() => IfcP();
    public static IntPtr List_1_soIfcURIReference() => IfcP(); public static IntPtr List_1_soIfcValue() => IfcP(); public static IntPtr List_1_sList_1_2_soIfcLengthMeasure() => IfcP();
    public static IntPtr List_1_sList_2_2_soIfcLengthMeasure() => IfcP(); public static IntPtr List_1_sList_2_2_soIfcParameterValue() => IfcP(); public static IntPtr List_1_sList_3_3_soIfcLengthMeasure() => IfcP();
    public static IntPtr List_1_sList_3_3_soIfcNormalisedRatioMeasure() => IfcP(); public static IntPtr List_1_sList_3_3_soIfcParameterValue() => IfcP(); public static IntPtr List_1_sList_3_3_soIfcPositiveInteger() => IfcP();
    public static IntPtr List_1_sList_3_soIfcPositiveInteger() => IfcP(); public static IntPtr List_1_sounsigned_int() => IfcP(); public static IntPtr List_2_2_soIfcGridAxis() => IfcP();
    public static IntPtr List_2_2_soIfcLengthMeasure() => IfcP(); public static IntPtr List_2_2_soIfcParameterValue() => IfcP(); public static IntPtr List_2_2_soIfcVector() => IfcP();
    public static IntPtr List_2_3_soIfcLengthMeasure() => IfcP(); public static IntPtr List_2_3_soIfcReal() => IfcP(); public static IntPtr List_2_3_sodouble() => IfcP();
    public static IntPtr List_2_soIfcAxis2Placement3D() => IfcP(); public static IntPtr List_2_soIfcCartesianPoint() => IfcP(); public static IntPtr List_2_soIfcDistanceExpression() => IfcP();
    public static IntPtr List_2_soIfcInteger() => IfcP(); public static IntPtr List_2_soIfcParameterValue() => IfcP(); public static IntPtr List_2_soIfcPositiveInteger() => IfcP();
    public static IntPtr List_2_soIfcPositiveLengthMeasure() => IfcP(); public static IntPtr List_2_soIfcProfileDef() => IfcP(); public static IntPtr List_2_soIfcReal() => IfcP();
    public static IntPtr List_2_soIfcStructuralLoad() => IfcP(); public static IntPtr List_2_sList_2_soIfcCartesianPoint() => IfcP(); public static IntPtr List_2_sList_2_soIfcReal() => IfcP();
    public static IntPtr List_2_sodouble() => IfcP(); public static IntPtr List_3_3_soIfcLengthMeasure() => IfcP(); public static IntPtr List_3_3_soIfcNormalisedRatioMeasure() => IfcP();
    public static IntPtr List_3_3_soIfcParameterValue() => IfcP(); public static IntPtr List_3_3_soIfcPositiveInteger() => IfcP(); public static IntPtr List_3_3_soIfcRatioMeasure() => IfcP();
    public static IntPtr List_3_4_soint() => IfcP(); public static IntPtr List_3_soIfcCartesianPoint() => IfcP(); public static IntPtr List_3_soIfcPositiveInteger() => IfcP();
    public static IntPtr List_3_soIfcTextureVertex() => IfcP(); public static IntPtr Set_0_soIfcCurve() => IfcP(); public static IntPtr Set_0_soIfcPresentationStyle() => IfcP();
    public static IntPtr Set_0_soIfcPresentationStyleSelect() => IfcP(); public static IntPtr Set_1_2_soIfcTrimmingSelect() => IfcP(); public static IntPtr Set_1_5_soIfcSurfaceStyleElementSelect() => IfcP();
    public static IntPtr Set_1_soIfcActorSelect() => IfcP(); public static IntPtr Set_1_soIfcAppliedValue() => IfcP(); public static IntPtr Set_1_soIfcApproval() => IfcP();
    public static IntPtr Set_1_soIfcBoundaryCurve() => IfcP(); public static IntPtr Set_1_soIfcClassificationItem() => IfcP(); public static IntPtr Set_1_soIfcClassificationNotationFacet() => IfcP();
    public static IntPtr Set_1_soIfcClassificationNotationSelect() => IfcP(); public static IntPtr Set_1_soIfcClassificationSelect() => IfcP(); public static IntPtr Set_1_soIfcClosedShell() => IfcP();
    public static IntPtr Set_1_soIfcConnectedFaceSet() => IfcP(); public static IntPtr Set_1_soIfcConstraint() => IfcP(); public static IntPtr Set_1_soIfcCovering() => IfcP();
    public static IntPtr Set_1_soIfcCurve() => IfcP(); public static IntPtr Set_1_soIfcDayInMonthNumber() => IfcP(); public static IntPtr Set_1_soIfcDayInWeekNumber() => IfcP();
    public static IntPtr Set_1_soIfcDefinitionSelect() => IfcP(); public static IntPtr Set_1_soIfcDerivedUnitElement() => IfcP(); public static IntPtr Set_1_soIfcDistributionControlElement() => IfcP();
    public static IntPtr Set_1_soIfcDocumentInformation() => IfcP(); public static IntPtr Set_1_soIfcDocumentReference() => IfcP(); public static IntPtr Set_1_soIfcDocumentSelect() => IfcP();
    public static IntPtr Set_1_soIfcDraughtingCalloutElement() => IfcP(); public static IntPtr Set_1_soIfcElement() => IfcP(); public static IntPtr Set_1_soIfcFace() => IfcP();
    public static IntPtr Set_1_soIfcFaceBound() => IfcP(); public static IntPtr Set_1_soIfcFillAreaStyleTileShapeSelect() => IfcP(); public static IntPtr Set_1_soIfcFillStyleSelect() => IfcP();
    public static IntPtr Set_1_soIfcGeometricSetSelect() => IfcP(); public static IntPtr Set_1_soIfcLayeredItem() => IfcP(); public static IntPtr Set_1_soIfcLibraryReference() => IfcP();
    public static IntPtr Set_1_soIfcMaterial() => IfcP(); public static IntPtr Set_1_soIfcMaterialConstituent() => IfcP(); public static IntPtr Set_1_soIfcMonthInYearNumber() => IfcP();
    public static IntPtr Set_1_soIfcObject() => IfcP(); public static IntPtr Set_1_soIfcObjectDefinition() => IfcP(); public static IntPtr Set_1_soIfcOrganization() => IfcP();
    public static IntPtr Set_1_soIfcPerson() => IfcP(); public static IntPtr Set_1_soIfcPhysicalQuantity() => IfcP(); public static IntPtr Set_1_soIfcPresentationStyleAssignment() => IfcP();
    public static IntPtr Set_1_soIfcPresentationStyleSelect() => IfcP(); public static IntPtr Set_1_soIfcProduct() => IfcP(); public static IntPtr Set_1_soIfcProperty() => IfcP();
    public static IntPtr Set_1_soIfcPropertySetDefinition() => IfcP(); public static IntPtr Set_1_soIfcPropertyTemplate() => IfcP(); public static IntPtr Set_1_soIfcReinforcementBarProperties() => IfcP();
    public static IntPtr Set_1_soIfcRelaxation() => IfcP(); public static IntPtr Set_1_soIfcRepresentationContext() => IfcP(); public static IntPtr Set_1_soIfcRepresentationItem() => IfcP();
    public static IntPtr Set_1_soIfcResourceObjectSelect() => IfcP(); public static IntPtr Set_1_soIfcRoot() => IfcP(); public static IntPtr Set_1_soIfcShell() => IfcP();
    public static IntPtr Set_1_soIfcSpatialElement() => IfcP(); public static IntPtr Set_1_soIfcSpatialStructureElement() => IfcP(); public static IntPtr Set_1_soIfcStructuralLoadGroup() => IfcP();
    public static IntPtr Set_1_soIfcStructuralResultGroup() => IfcP(); public static IntPtr Set_1_soIfcStyleAssignmentSelect() => IfcP(); public static IntPtr Set_1_soIfcStyledItem() => IfcP();
    public static IntPtr Set_1_soIfcUnit() => IfcP(); public static IntPtr Set_1_soIfcVertexBasedTextureMap() => IfcP(); public static IntPtr Set_1_soIfcWorkTime() => IfcP();
    public static IntPtr Set_2_soIfcProfileDef() => IfcP();

    private static D* IfcE([CallerMemberName] string accessor = null) => (D*)IfcCatalogue.Record(accessor);
    private static IntPtr IfcP([CallerMemberName] string accessor = null) => IfcCatalogue.Record(accessor);

    /// <summary>Name of an entity descriptor (ANSI).</summary>
    internal static sbyte* smf(EntityDesc* desc) => IfcCatalogue.AnsiName(desc);

    /// <summary>Name of a selector descriptor (ANSI).</summary>
    internal static sbyte* smd(SelectorDesc* desc) => IfcCatalogue.AnsiName(desc);

    /// <summary>Descriptor equality: one record per descriptor.</summary>
    internal static bool smg(EntityDesc* a, EntityDesc* b) => a == b;

    /// <summary>IsDerivedFrom: a is b or one of b's subtypes under the schema.</summary>
    internal static bool sme(EntityDesc* a, EntityDesc* b, Ice.EIfcSchemaId schema)
        => IfcCatalogue.IsDerivedFrom(IfcCatalogue.NameOf(a), IfcCatalogue.NameOf(b), schema);
}

/// <summary>A native descriptor record: its name (bound from the field that holds it) and an ANSI copy of it.</summary>
internal sealed class IfcDescriptor
{
    public string Name;
    public IntPtr AnsiName;
}

internal static unsafe class IfcCatalogue
{
    private static readonly Dictionary<string, IntPtr> s_records = new Dictionary<string, IntPtr>();
    private static bool s_named;
    private static Dictionary<string, string> s_parents4, s_parents2x3;
    private static HashSet<string> s_only4;

    /// <summary>The record of a descriptor accessor, made on its first call.</summary>
    internal static IntPtr Record(string accessor)
    {
        lock (s_records)
        {
            if (!s_records.TryGetValue(accessor, out IntPtr p))
                s_records[accessor] = p = NativeObjects.New(new IfcDescriptor());
            return p;
        }
    }

    /// <summary>The descriptor record, named once the descriptor classes have taken their records.</summary>
    private static IfcDescriptor Named(void* desc)
    {
        lock (s_records)
            if (!s_named)
            {
                s_named = true;
                foreach (Type type in new[] { typeof(Seltevel.Ifc.IfcEntityDesc), typeof(Seltevel.Ifc.IfcSelectorDesc) })
                    foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        if (field.FieldType != type)
                            continue;
                        IfcDescriptor record = NativeObjects.Get<IfcDescriptor>(((Teigha.Runtime.DisposableWrapper)field.GetValue(null)).UnmanagedObject);
                        record.Name = field.Name;
                        record.AnsiName = Marshal.StringToHGlobalAnsi(field.Name);
                    }
            }
        return NativeObjects.Get<IfcDescriptor>(desc);
    }

    internal static string NameOf(void* desc) => Named(desc)?.Name;

    internal static sbyte* AnsiName(void* desc) => (sbyte*)(Named(desc)?.AnsiName ?? IntPtr.Zero);

    /// <summary>The entity descriptor of a name, or null for a name that is no entity.</summary>
    internal static EntityDesc* EntityByName(string name)
        => (EntityDesc*)((typeof(Seltevel.Ifc.IfcEntityDesc).GetField(name)?.GetValue(null) as Teigha.Runtime.DisposableWrapper)?.UnmanagedObject ?? IntPtr.Zero);

    /// <summary>True when the entity is defined in the schema; its parent (null at a root) is given.</summary>
    internal static bool TryGetParent(string name, Ice.EIfcSchemaId schema, out string parent)
    {
        if (s_parents4 == null)
            LoadTable();
        parent = null;
        if (name == null || schema == Ice.EIfcSchemaId.eIfcNull)
            return false;
        if (schema == Ice.EIfcSchemaId.eIfc2x3)
        {
            if (s_parents2x3.TryGetValue(name, out parent))
                return true;
            if (s_only4.Contains(name))
                return false;
        }
        return s_parents4.TryGetValue(name, out parent);
    }

    internal static bool IsDerivedFrom(string name, string baseName, Ice.EIfcSchemaId schema)
    {
        if (!TryGetParent(name, schema, out string parent))
            return false;
        for (string current = name; current != null; TryGetParent(current, schema, out current))
            if (current == baseName)
                return true;
        return false;
    }

    private static void LoadTable()
    {
        var parents4 = new Dictionary<string, string>();
        var parents2x3 = new Dictionary<string, string>();
        var only4 = new HashSet<string>();
        Dictionary<string, string> section = parents4;
        string parent = null;
        foreach (string token in Table.Split(new[] { ' ', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
        {
            if (token == "IFC2X3")
                section = parents2x3;
            else if (token.EndsWith(":"))
                parent = token == "-:" ? null : "Ifc" + token.TrimEnd(':');
            else
            {
                string name = "Ifc" + token.TrimEnd('*');
                section[name] = parent;
                if (token.EndsWith("*"))
                    only4.Add(name);
            }
        }
        s_only4 = only4;
        s_parents2x3 = parents2x3;
        s_parents4 = parents4;
    }

    /// <summary>
    /// "Parent: child child ..." without the Ifc prefix; "-" heads the roots. The first part is IFC4,
    /// a star marks an entity that IFC2x3 lacks; after IFC2X3 come the IFC2x3 entities whose parent
    /// differs or that IFC4 lacks.
    /// </summary>
    private const string Table = @"
-: Root ActorRole Address Application AppliedValue Approval BoundaryCondition ConnectionGeometry Constraint
  CoordinateOperation* CoordinateReferenceSystem* DerivedUnit DerivedUnitElement DimensionalExponents
  ExternalInformation* ExternalReference GridAxis IrregularTimeSeriesValue LightDistributionData
  LightIntensityDistribution MaterialDefinition* MaterialList MaterialUsageDefinition* MeasureWithUnit
  MonetaryUnit NamedUnit ObjectPlacement Organization OwnerHistory Person PersonAndOrganization
  PhysicalQuantity PresentationItem* PresentationLayerAssignment PresentationStyle
  PresentationStyleAssignment ProductRepresentation ProfileDef PropertyAbstraction* RecurrencePattern*
  Reference* Representation RepresentationContext RepresentationItem RepresentationMap
  ResourceLevelRelationship* SchedulingTime* ShapeAspect StructuralConnectionCondition* StructuralLoad Table
  TableColumn* TableRow TimePeriod* TimeSeries TimeSeriesValue UnitAssignment VirtualGridIntersection
Root: ObjectDefinition PropertyDefinition Relationship
ObjectDefinition: Context* Object TypeObject
Context: Project ProjectLibrary*
Object: Actor Control Group Process Product Resource
Actor: Occupant
Control: ActionRequest CostItem CostSchedule PerformanceHistory Permit ProjectOrder WorkCalendar* WorkControl
WorkControl: WorkPlan WorkSchedule
Group: Asset Inventory StructuralLoadGroup StructuralResultGroup System
StructuralLoadGroup: StructuralLoadCase*
System: BuildingSystem* DistributionSystem* StructuralAnalysisModel Zone
DistributionSystem: DistributionCircuit*
Process: Event* Procedure Task
Product: Annotation Element Grid Port PositioningElement* Proxy SpatialElement* StructuralActivity
  StructuralItem
PositioningElement: LinearPositioningElement* Referent*
LinearPositioningElement: Alignment*
Element: BuildingElement CivilElement* DistributionElement ElementAssembly ElementComponent FeatureElement
  FurnishingElement GeographicElement* TransportElement VirtualElement
BuildingElement: Beam BuildingElementProxy Chimney* Column Covering CurtainWall Door Footing Member Pile
  Plate Railing Ramp RampFlight Roof ShadingDevice* Slab Stair StairFlight Wall Window
Beam: BeamStandardCase*
Column: ColumnStandardCase*
Door: DoorStandardCase*
Member: MemberStandardCase*
Plate: PlateStandardCase*
Slab: SlabElementedCase* SlabStandardCase*
Wall: WallElementedCase* WallStandardCase
Window: WindowStandardCase*
DistributionElement: DistributionControlElement DistributionFlowElement
DistributionControlElement: Actuator* Alarm* Controller* FlowInstrument* ProtectiveDeviceTrippingUnit*
  Sensor* UnitaryControlElement*
DistributionFlowElement: DistributionChamberElement EnergyConversionDevice FlowController FlowFitting
  FlowMovingDevice FlowSegment FlowStorageDevice FlowTerminal FlowTreatmentDevice
EnergyConversionDevice: AirToAirHeatRecovery* Boiler* Burner* Chiller* Coil* Condenser* CooledBeam*
  CoolingTower* ElectricGenerator* ElectricMotor* Engine* EvaporativeCooler* Evaporator* HeatExchanger*
  Humidifier* MotorConnection* SolarDevice* Transformer* TubeBundle* UnitaryEquipment*
FlowController: AirTerminalBox* Damper* ElectricDistributionBoard* ElectricTimeControl* FlowMeter*
  ProtectiveDevice* SwitchingDevice* Valve*
FlowFitting: CableCarrierFitting* CableFitting* DuctFitting* JunctionBox* PipeFitting*
FlowMovingDevice: Compressor* Fan* Pump*
FlowSegment: CableCarrierSegment* CableSegment* DuctSegment* PipeSegment*
FlowStorageDevice: ElectricFlowStorageDevice* Tank*
FlowTerminal: AirTerminal* AudioVisualAppliance* CommunicationsAppliance* ElectricAppliance*
  FireSuppressionTerminal* Lamp* LightFixture* MedicalDevice* Outlet* SanitaryTerminal* SpaceHeater*
  StackTerminal* WasteTerminal*
FlowTreatmentDevice: DuctSilencer* Filter* Interceptor*
ElementComponent: BuildingElementPart DiscreteAccessory Fastener MechanicalFastener ReinforcingElement
  VibrationIsolator*
ReinforcingElement: ReinforcingBar ReinforcingMesh Tendon TendonAnchor
FeatureElement: FeatureElementAddition FeatureElementSubtraction SurfaceFeature*
FeatureElementAddition: ProjectionElement
FeatureElementSubtraction: OpeningElement VoidingFeature*
OpeningElement: OpeningStandardCase*
FurnishingElement: Furniture* SystemFurnitureElement*
Port: DistributionPort
SpatialElement: ExternalSpatialStructureElement* SpatialStructureElement SpatialZone*
ExternalSpatialStructureElement: ExternalSpatialElement*
SpatialStructureElement: Building BuildingStorey Site Space
StructuralActivity: StructuralAction StructuralReaction
StructuralAction: StructuralCurveAction* StructuralPointAction StructuralSurfaceAction*
StructuralCurveAction: StructuralLinearAction
StructuralSurfaceAction: StructuralPlanarAction
StructuralReaction: StructuralCurveReaction* StructuralPointReaction StructuralSurfaceReaction*
StructuralItem: StructuralConnection StructuralMember
StructuralConnection: StructuralCurveConnection StructuralPointConnection StructuralSurfaceConnection
StructuralMember: StructuralCurveMember StructuralSurfaceMember
StructuralCurveMember: StructuralCurveMemberVarying
StructuralSurfaceMember: StructuralSurfaceMemberVarying
Resource: ConstructionResource
ConstructionResource: ConstructionEquipmentResource ConstructionMaterialResource ConstructionProductResource
  CrewResource LaborResource SubContractResource
TypeObject: TypeProcess* TypeProduct TypeResource*
TypeProcess: EventType* ProcedureType* TaskType*
TypeResource: ConstructionResourceType*
ConstructionResourceType: ConstructionEquipmentResourceType* ConstructionMaterialResourceType*
  ConstructionProductResourceType* CrewResourceType* LaborResourceType* SubContractResourceType*
TypeProduct: DoorStyle ElementType SpatialElementType* WindowStyle
ElementType: BuildingElementType CivilElementType* DistributionElementType ElementAssemblyType*
  ElementComponentType FurnishingElementType GeographicElementType* TransportElementType
BuildingElementType: BeamType BuildingElementProxyType ChimneyType* ColumnType CoveringType CurtainWallType
  DoorType* FootingType* MemberType PileType* PlateType RailingType RampFlightType RampType* RoofType*
  ShadingDeviceType* SlabType StairFlightType StairType* WallType WindowType*
DistributionElementType: DistributionControlElementType DistributionFlowElementType
DistributionControlElementType: ActuatorType AlarmType ControllerType FlowInstrumentType
  ProtectiveDeviceTrippingUnitType* SensorType UnitaryControlElementType*
DistributionFlowElementType: DistributionChamberElementType EnergyConversionDeviceType FlowControllerType
  FlowFittingType FlowMovingDeviceType FlowSegmentType FlowStorageDeviceType FlowTerminalType
  FlowTreatmentDeviceType
EnergyConversionDeviceType: AirToAirHeatRecoveryType BoilerType BurnerType* ChillerType CoilType
  CondenserType CooledBeamType CoolingTowerType ElectricGeneratorType ElectricMotorType EngineType*
  EvaporativeCoolerType EvaporatorType HeatExchangerType HumidifierType MotorConnectionType SolarDeviceType*
  TransformerType TubeBundleType UnitaryEquipmentType
FlowControllerType: AirTerminalBoxType DamperType ElectricDistributionBoardType* ElectricTimeControlType
  FlowMeterType ProtectiveDeviceType SwitchingDeviceType ValveType
FlowFittingType: CableCarrierFittingType CableFittingType* DuctFittingType JunctionBoxType PipeFittingType
FlowMovingDeviceType: CompressorType FanType PumpType
FlowSegmentType: CableCarrierSegmentType CableSegmentType DuctSegmentType PipeSegmentType
FlowStorageDeviceType: ElectricFlowStorageDeviceType TankType
FlowTerminalType: AirTerminalType AudioVisualApplianceType* CommunicationsApplianceType*
  ElectricApplianceType FireSuppressionTerminalType LampType LightFixtureType MedicalDeviceType* OutletType
  SanitaryTerminalType SpaceHeaterType StackTerminalType WasteTerminalType
FlowTreatmentDeviceType: DuctSilencerType FilterType InterceptorType*
ElementComponentType: BuildingElementPartType* DiscreteAccessoryType FastenerType MechanicalFastenerType
  ReinforcingElementType* VibrationIsolatorType*
ReinforcingElementType: ReinforcingBarType* ReinforcingMeshType* TendonAnchorType* TendonType*
FurnishingElementType: FurnitureType SystemFurnitureElementType
SpatialElementType: SpatialStructureElementType SpatialZoneType*
SpatialStructureElementType: SpaceType
PropertyDefinition: PropertySetDefinition PropertyTemplateDefinition*
PropertySetDefinition: PreDefinedPropertySet* PropertySet QuantitySet*
PreDefinedPropertySet: DoorLiningProperties DoorPanelProperties PermeableCoveringProperties
  ReinforcementDefinitionProperties WindowLiningProperties WindowPanelProperties
QuantitySet: ElementQuantity
PropertyTemplateDefinition: PropertySetTemplate* PropertyTemplate*
PropertyTemplate: ComplexPropertyTemplate* SimplePropertyTemplate*
Relationship: RelAssigns RelAssociates RelConnects RelDeclares* RelDecomposes RelDefines
RelAssigns: RelAssignsToActor RelAssignsToControl RelAssignsToGroup RelAssignsToProcess RelAssignsToProduct
  RelAssignsToResource
RelAssignsToGroup: RelAssignsToGroupByFactor*
RelAssociates: RelAssociatesApproval RelAssociatesClassification RelAssociatesConstraint
  RelAssociatesDocument RelAssociatesLibrary RelAssociatesMaterial
RelConnects: RelConnectsElements RelConnectsPortToElement RelConnectsPorts RelConnectsStructuralActivity
  RelConnectsStructuralMember RelContainedInSpatialStructure RelCoversBldgElements RelCoversSpaces
  RelFillsElement RelFlowControlElements RelInterferesElements* RelReferencedInSpatialStructure RelSequence
  RelServicesBuildings RelSpaceBoundary
RelConnectsElements: RelConnectsPathElements RelConnectsWithRealizingElements
RelConnectsStructuralMember: RelConnectsWithEccentricity
RelSpaceBoundary: RelSpaceBoundary1stLevel*
RelSpaceBoundary1stLevel: RelSpaceBoundary2ndLevel*
RelDecomposes: RelAggregates RelNests RelProjectsElement RelVoidsElement
RelDefines: RelDefinesByObject* RelDefinesByProperties RelDefinesByTemplate* RelDefinesByType
Address: PostalAddress TelecomAddress
AppliedValue: CostValue
BoundaryCondition: BoundaryEdgeCondition BoundaryFaceCondition BoundaryNodeCondition
BoundaryNodeCondition: BoundaryNodeConditionWarping
ConnectionGeometry: ConnectionCurveGeometry ConnectionPointGeometry ConnectionSurfaceGeometry
  ConnectionVolumeGeometry*
ConnectionPointGeometry: ConnectionPointEccentricity
Constraint: Metric Objective
CoordinateOperation: MapConversion*
CoordinateReferenceSystem: ProjectedCRS*
ExternalInformation: Classification DocumentInformation LibraryInformation
ExternalReference: ClassificationReference DocumentReference ExternallyDefinedHatchStyle
  ExternallyDefinedSurfaceStyle ExternallyDefinedTextFont LibraryReference
MaterialDefinition: Material MaterialConstituent* MaterialConstituentSet* MaterialLayer MaterialLayerSet
  MaterialProfile* MaterialProfileSet*
MaterialLayer: MaterialLayerWithOffsets*
MaterialProfile: MaterialProfileWithOffsets*
MaterialUsageDefinition: MaterialLayerSetUsage MaterialProfileSetUsage*
MaterialProfileSetUsage: MaterialProfileSetUsageTapering*
NamedUnit: ContextDependentUnit ConversionBasedUnit SIUnit
ConversionBasedUnit: ConversionBasedUnitWithOffset*
ObjectPlacement: GridPlacement LinearPlacement* LocalPlacement
PhysicalQuantity: PhysicalComplexQuantity PhysicalSimpleQuantity
PhysicalSimpleQuantity: QuantityArea QuantityCount QuantityLength QuantityTime QuantityVolume QuantityWeight
PresentationItem: ColourRgbList* ColourSpecification CurveStyleFont CurveStyleFontAndScaling
  CurveStyleFontPattern IndexedColourMap* PreDefinedItem SurfaceStyleLighting SurfaceStyleRefraction
  SurfaceStyleShading SurfaceStyleWithTextures SurfaceTexture TextStyleForDefinedFont TextStyleTextModel
  TextureCoordinate TextureVertex TextureVertexList*
ColourSpecification: ColourRgb
PreDefinedItem: PreDefinedColour PreDefinedCurveFont PreDefinedTextFont
PreDefinedColour: DraughtingPreDefinedColour
PreDefinedCurveFont: DraughtingPreDefinedCurveFont
PreDefinedTextFont: DraughtingPreDefinedTextFont TextStyleFontModel
SurfaceStyleShading: SurfaceStyleRendering
SurfaceTexture: BlobTexture ImageTexture PixelTexture
TextureCoordinate: IndexedTextureMap* TextureCoordinateGenerator TextureMap
IndexedTextureMap: IndexedTriangleTextureMap*
PresentationLayerAssignment: PresentationLayerWithStyle
PresentationStyle: CurveStyle FillAreaStyle SurfaceStyle TextStyle
ProductRepresentation: MaterialDefinitionRepresentation ProductDefinitionShape
ProfileDef: ArbitraryClosedProfileDef ArbitraryOpenProfileDef CompositeProfileDef DerivedProfileDef
  ParameterizedProfileDef
ArbitraryClosedProfileDef: ArbitraryProfileDefWithVoids
ArbitraryOpenProfileDef: CenterLineProfileDef
DerivedProfileDef: MirroredProfileDef*
ParameterizedProfileDef: AsymmetricIShapeProfileDef CShapeProfileDef CircleProfileDef EllipseProfileDef
  IShapeProfileDef LShapeProfileDef RectangleProfileDef TShapeProfileDef TrapeziumProfileDef
  UShapeProfileDef ZShapeProfileDef
CircleProfileDef: CircleHollowProfileDef
RectangleProfileDef: RectangleHollowProfileDef RoundedRectangleProfileDef
PropertyAbstraction: ExtendedProperties* PreDefinedProperties* Property PropertyEnumeration
ExtendedProperties: MaterialProperties ProfileProperties
PreDefinedProperties: ReinforcementBarProperties SectionProperties SectionReinforcementProperties
Property: ComplexProperty SimpleProperty
SimpleProperty: PropertyBoundedValue PropertyEnumeratedValue PropertyListValue PropertyReferenceValue
  PropertySingleValue PropertyTableValue
Representation: ShapeModel StyleModel
ShapeModel: ShapeRepresentation TopologyRepresentation
StyleModel: StyledRepresentation
RepresentationContext: GeometricRepresentationContext
GeometricRepresentationContext: GeometricRepresentationSubContext
RepresentationItem: GeometricRepresentationItem MappedItem StyledItem TopologicalRepresentationItem
GeometricRepresentationItem: Alignment2DHorizontal* Alignment2DSegment* Alignment2DVertical*
  AnnotationFillArea BooleanResult BoundingBox CartesianPointList* CartesianTransformationOperator
  CompositeCurveSegment CsgPrimitive3D Curve CurveSegment2D* Direction DistanceExpression*
  FaceBasedSurfaceModel FillAreaStyleHatching FillAreaStyleTiles GeometricSet HalfSpaceSolid LightSource
  OrientationExpression* Placement PlanarExtent Point SectionedSpine ShellBasedSurfaceModel SolidModel
  Surface TessellatedItem* TextLiteral Vector
Alignment2DSegment: Alignment2DHorizontalSegment* Alignment2DVerticalSegment*
Alignment2DVerticalSegment: Alignment2DVerSegCircularArc* Alignment2DVerSegLine*
  Alignment2DVerSegParabolicArc*
CurveSegment2D: CircularArcSegment2D* LineSegment2D* TransitionCurveSegment2D*
BooleanResult: BooleanClippingResult
CartesianPointList: CartesianPointList2D* CartesianPointList3D*
CartesianTransformationOperator: CartesianTransformationOperator2D CartesianTransformationOperator3D
CartesianTransformationOperator2D: CartesianTransformationOperator2DnonUniform
CartesianTransformationOperator3D: CartesianTransformationOperator3DnonUniform
CompositeCurveSegment: ReparametrisedCompositeCurveSegment*
CsgPrimitive3D: Block RectangularPyramid RightCircularCone RightCircularCylinder Sphere
Curve: BoundedCurve Conic Line OffsetCurve* Pcurve* SurfaceCurve*
OffsetCurve: OffsetCurve2D OffsetCurve3D OffsetCurveByDistances*
BoundedCurve: AlignmentCurve* BSplineCurve CompositeCurve IndexedPolyCurve* Polyline TrimmedCurve
BSplineCurve: BSplineCurveWithKnots*
BSplineCurveWithKnots: RationalBSplineCurveWithKnots*
CompositeCurve: CompositeCurveOnSurface*
CompositeCurveOnSurface: BoundaryCurve*
BoundaryCurve: OuterBoundaryCurve*
Conic: Circle Ellipse
SurfaceCurve: IntersectionCurve* SeamCurve*
GeometricSet: GeometricCurveSet
HalfSpaceSolid: BoxedHalfSpace PolygonalBoundedHalfSpace
LightSource: LightSourceAmbient LightSourceDirectional LightSourceGoniometric LightSourcePositional
LightSourcePositional: LightSourceSpot
Placement: Axis1Placement Axis2Placement2D Axis2Placement3D
PlanarExtent: PlanarBox
Point: CartesianPoint PointOnCurve PointOnSurface
SolidModel: CsgSolid ManifoldSolidBrep SectionedSolid* SweptAreaSolid SweptDiskSolid
ManifoldSolidBrep: AdvancedBrep* FacetedBrep
AdvancedBrep: AdvancedBrepWithVoids*
FacetedBrep: FacetedBrepWithVoids
SectionedSolid: SectionedSolidHorizontal*
SweptAreaSolid: ExtrudedAreaSolid FixedReferenceSweptAreaSolid* RevolvedAreaSolid SurfaceCurveSweptAreaSolid
ExtrudedAreaSolid: ExtrudedAreaSolidTapered*
RevolvedAreaSolid: RevolvedAreaSolidTapered*
SweptDiskSolid: SweptDiskSolidPolygonal*
Surface: BoundedSurface ElementarySurface SweptSurface
BoundedSurface: BSplineSurface* CurveBoundedPlane CurveBoundedSurface* RectangularTrimmedSurface
BSplineSurface: BSplineSurfaceWithKnots*
BSplineSurfaceWithKnots: RationalBSplineSurfaceWithKnots*
ElementarySurface: CylindricalSurface* Plane SphericalSurface* ToroidalSurface*
SweptSurface: SurfaceOfLinearExtrusion SurfaceOfRevolution
TessellatedItem: IndexedPolygonalFace* TessellatedFaceSet*
IndexedPolygonalFace: IndexedPolygonalFaceWithVoids*
TessellatedFaceSet: PolygonalFaceSet* TriangulatedFaceSet*
TriangulatedFaceSet: TriangulatedIrregularNetwork*
TextLiteral: TextLiteralWithExtent
TopologicalRepresentationItem: ConnectedFaceSet Edge Face FaceBound Loop Path Vertex
ConnectedFaceSet: ClosedShell OpenShell
Edge: EdgeCurve OrientedEdge Subedge
Face: FaceSurface
FaceSurface: AdvancedFace*
FaceBound: FaceOuterBound
Loop: EdgeLoop PolyLoop VertexLoop
Vertex: VertexPoint
ResourceLevelRelationship: ApprovalRelationship CurrencyRelationship DocumentInformationRelationship
  ExternalReferenceRelationship* MaterialRelationship* OrganizationRelationship
  PropertyDependencyRelationship ResourceApprovalRelationship* ResourceConstraintRelationship*
SchedulingTime: EventTime* LagTime* ResourceTime* TaskTime* WorkTime*
TaskTime: TaskTimeRecurring*
StructuralConnectionCondition: FailureConnectionCondition* SlippageConnectionCondition*
StructuralLoad: StructuralLoadConfiguration* StructuralLoadOrResult*
StructuralLoadOrResult: StructuralLoadStatic SurfaceReinforcementArea*
StructuralLoadStatic: StructuralLoadLinearForce StructuralLoadPlanarForce StructuralLoadSingleDisplacement
  StructuralLoadSingleForce StructuralLoadTemperature
StructuralLoadSingleDisplacement: StructuralLoadSingleDisplacementDistortion
StructuralLoadSingleForce: StructuralLoadSingleForceWarping
TimeSeries: IrregularTimeSeries RegularTimeSeries
IFC2X3
-: AppliedValueRelationship ApprovalActorRelationship ApprovalPropertyRelationship ApprovalRelationship
  CalendarDate Classification ClassificationItem ClassificationItemRelationship ClassificationNotation
  ClassificationNotationFacet ColourSpecification ConstraintAggregationRelationship
  ConstraintClassificationRelationship ConstraintRelationship CoordinatedUniversalTimeOffset
  CurrencyRelationship CurveStyleFont CurveStyleFontAndScaling CurveStyleFontPattern DateAndTime
  DocumentElectronicFormat DocumentInformation DocumentInformationRelationship DraughtingCalloutRelationship
  LibraryInformation LocalTime Material MaterialClassificationRelationship MaterialLayer MaterialLayerSet
  MaterialLayerSetUsage MaterialProperties OrganizationRelationship PreDefinedItem ProfileProperties
  Property PropertyConstraintRelationship PropertyDependencyRelationship PropertyEnumeration
  ReferencesValueDocument ReinforcementBarProperties Relaxation SectionProperties
  SectionReinforcementProperties SurfaceStyleLighting SurfaceStyleRefraction SurfaceStyleShading
  SurfaceStyleWithTextures SurfaceTexture TextStyleForDefinedFont TextStyleTextModel
  TextStyleWithBoxCharacteristics TextureCoordinate TextureVertex TimeSeriesReferenceRelationship
  VertexBasedTextureMap
Object: Project
Control: ConditionCriterion EquipmentStandard FurnitureStandard ProjectOrderRecord ScheduleTimeControl
  ServiceLife SpaceProgram TimeSeriesSchedule
Group: Condition Zone
System: ElectricalCircuit
Task: Move OrderAction
Product: SpatialStructureElement
Element: ElectricalElement EquipmentElement
BuildingElement: BuildingElementComponent
BuildingElementComponent: BuildingElementPart ReinforcingElement
Fastener: MechanicalFastener
FeatureElementSubtraction: EdgeFeature
EdgeFeature: ChamferEdgeFeature RoundedEdgeFeature
FlowController: ElectricDistributionPoint
StructuralAction: StructuralLinearAction StructuralPlanarAction
StructuralLinearAction: StructuralLinearActionVarying
StructuralPlanarAction: StructuralPlanarActionVarying
ElementType: SpatialStructureElementType
EnergyConversionDeviceType: SpaceHeaterType
FlowTerminalType: ElectricHeaterType GasTerminalType
FastenerType: MechanicalFastenerType
PropertySetDefinition: DoorLiningProperties DoorPanelProperties ElementQuantity EnergyProperties
  FluidFlowProperties PermeableCoveringProperties ReinforcementDefinitionProperties ServiceLifeFactor
  SoundProperties SoundValue SpaceThermalLoadProperties WindowLiningProperties WindowPanelProperties
EnergyProperties: ElectricalBaseProperties
RelAssignsToActor: RelOccupiesSpaces
RelAssignsToControl: RelAssignsTasks RelAssignsToProjectOrder RelSchedulesCostItems
RelAssociates: RelAssociatesAppliedValue RelAssociatesProfileProperties
RelConnects: RelConnectsStructuralElement RelInteractionRequirements RelProjectsElement RelVoidsElement
RelDefinesByProperties: RelOverridesProperties
AppliedValue: EnvironmentalImpactValue
ConnectionGeometry: ConnectionPortGeometry
ExternalReference: ExternallyDefinedSymbol
MaterialProperties: ExtendedMaterialProperties FuelProperties GeneralMaterialProperties
  HygroscopicMaterialProperties MechanicalMaterialProperties OpticalMaterialProperties
  ProductsOfCombustionProperties ThermalMaterialProperties WaterProperties
MechanicalMaterialProperties: MechanicalConcreteMaterialProperties MechanicalSteelMaterialProperties
ProfileProperties: GeneralProfileProperties RibPlateProfileProperties
GeneralProfileProperties: StructuralProfileProperties
StructuralProfileProperties: StructuralSteelProfileProperties
PreDefinedItem: PreDefinedSymbol
PreDefinedSymbol: PreDefinedDimensionSymbol PreDefinedPointMarkerSymbol PreDefinedTerminatorSymbol
PresentationStyle: SymbolStyle
ParameterizedProfileDef: CraneRailAShapeProfileDef CraneRailFShapeProfileDef
IShapeProfileDef: AsymmetricIShapeProfileDef
StyledItem: AnnotationOccurrence
AnnotationOccurrence: AnnotationCurveOccurrence AnnotationFillAreaOccurrence AnnotationSurfaceOccurrence
  AnnotationSymbolOccurrence AnnotationTextOccurrence
AnnotationCurveOccurrence: DimensionCurve ProjectionCurve
AnnotationSymbolOccurrence: TerminatorSymbol
TerminatorSymbol: DimensionCurveTerminator
GeometricRepresentationItem: AnnotationSurface DefinedSymbol DraughtingCallout
  FillAreaStyleTileSymbolWithStyle OneDirectionRepeatFactor
OneDirectionRepeatFactor: TwoDirectionRepeatFactor
DraughtingCallout: DimensionCurveDirectedCallout StructuredDimensionCallout
DimensionCurveDirectedCallout: AngularDimension DiameterDimension LinearDimension RadiusDimension
DraughtingCalloutRelationship: DimensionCalloutRelationship DimensionPair
Curve: OffsetCurve2D OffsetCurve3D
CompositeCurve: 2DCompositeCurve
BSplineCurve: BezierCurve
BezierCurve: RationalBezierCurve
ManifoldSolidBrep: FacetedBrepWithVoids
StructuralLoad: StructuralLoadStatic
";
}
