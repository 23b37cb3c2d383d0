// Stands in for the native CAD host: the IFC schema catalogue. Each descriptor accessor of Module1 gives
// one stable native record. The entity and selector records take their names from the fields of
// IfcEntityDesc and IfcSelectorDesc, read at run time: the fields are in name order and each accessor
// below passes the place of its field in that order. Vector records carry their accessor's name.
// IsDerivedFrom and IsFullySupported answer from the parent table of the IFC entity hierarchy below,
// written from the published IFC2x3 and IFC4 schemas.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Ice.IfcApi;
using D = Ice.IfcApi.EntityDesc;

internal static unsafe partial class Module1
{
    public static D* smh() => IfcE(0); public static D* smi() => IfcE(1); public static D* smj() => IfcE(2); public static D* smk() => IfcE(3); public static D* sml() => IfcE(4);
    public static D* smm() => IfcE(5); public static D* smn() => IfcE(6); public static D* smo() => IfcE(7); public static D* smp() => IfcE(8); public static D* smq() => IfcE(9);
    public static D* smr() => IfcE(10); public static D* sms() => IfcE(11); public static D* smt() => IfcE(12); public static D* smu() => IfcE(13); public static D* smv() => IfcE(14);
    public static D* smw() => IfcE(15); public static D* smx() => IfcE(16); public static D* smy() => IfcE(17); public static D* smz() => IfcE(18); public static D* sna() => IfcE(19);
    public static D* snb() => IfcE(20); public static D* snc() => IfcE(21); public static D* snd() => IfcE(22); public static D* sne() => IfcE(23); public static D* snf() => IfcE(24);
    public static D* sng() => IfcE(25); public static D* snh() => IfcE(26); public static D* sni() => IfcE(27); public static D* snj() => IfcE(28); public static D* snk() => IfcE(29);
    public static D* snl() => IfcE(30); public static D* snm() => IfcE(31); public static D* snn() => IfcE(32); public static D* sno() => IfcE(33); public static D* snp() => IfcE(34);
    public static D* snq() => IfcE(35); public static D* snr() => IfcE(36); public static D* sns() => IfcE(37); public static D* snt() => IfcE(38); public static D* snu() => IfcE(39);
    public static D* snv() => IfcE(40); public static D* snw() => IfcE(41); public static D* snx() => IfcE(42); public static D* sny() => IfcE(43); public static D* snz() => IfcE(44);
    public static D* soa() => IfcE(45); public static D* sob() => IfcE(46); public static D* soc() => IfcE(47); public static D* sod() => IfcE(48); public static D* soe() => IfcE(49);
    public static D* sof() => IfcE(50); public static D* sog() => IfcE(51); public static D* soh() => IfcE(52); public static D* soi() => IfcE(53); public static D* soj() => IfcE(54);
    public static D* sok() => IfcE(55); public static D* sol() => IfcE(56); public static D* som() => IfcE(57); public static D* son() => IfcE(58); public static D* soo() => IfcE(59);
    public static D* sop() => IfcE(60); public static D* soq() => IfcE(61); public static D* sor() => IfcE(62); public static D* sos() => IfcE(63); public static D* sot() => IfcE(64);
    public static D* sou() => IfcE(65); public static D* sov() => IfcE(66); public static D* sow() => IfcE(67); public static D* sox() => IfcE(68); public static D* soy() => IfcE(69);
    public static D* soz() => IfcE(70); public static D* spa() => IfcE(71); public static D* spb() => IfcE(72); public static D* spc() => IfcE(73); public static D* spd() => IfcE(74);
    public static D* spe() => IfcE(75); public static D* spf() => IfcE(76); public static D* spg() => IfcE(77); public static D* sph() => IfcE(78); public static D* spi() => IfcE(79);
    public static D* spj() => IfcE(80); public static D* spk() => IfcE(81); public static D* spl() => IfcE(82); public static D* spm() => IfcE(83); public static D* spn() => IfcE(84);
    public static D* spo() => IfcE(85); public static D* spp() => IfcE(86); public static D* spq() => IfcE(87); public static D* spr() => IfcE(88); public static D* sps() => IfcE(89);
    public static D* spt() => IfcE(90); public static D* spu() => IfcE(91); public static D* spv() => IfcE(92); public static D* spw() => IfcE(93); public static D* spx() => IfcE(94);
    public static D* spy() => IfcE(95); public static D* spz() => IfcE(96); public static D* sqa() => IfcE(97); public static D* sqb() => IfcE(98); public static D* sqc() => IfcE(99);
    public static D* sqd() => IfcE(100); public static D* sqe() => IfcE(101); public static D* sqf() => IfcE(102); public static D* sqg() => IfcE(103); public static D* sqh() => IfcE(104);
    public static D* sqi() => IfcE(105); public static D* sqj() => IfcE(106); public static D* sqk() => IfcE(107); public static D* sql() => IfcE(108); public static D* sqm() => IfcE(109);
    public static D* sqn() => IfcE(110); public static D* sqo() => IfcE(111); public static D* sqp() => IfcE(112); public static D* sqq() => IfcE(113); public static D* sqr() => IfcE(114);
    public static D* sqs() => IfcE(115); public static D* sqt() => IfcE(116); public static D* squ() => IfcE(117); public static D* sqv() => IfcE(118); public static D* sqw() => IfcE(119);
    public static D* sqx() => IfcE(120); public static D* sqy() => IfcE(121); public static D* sqz() => IfcE(122); public static D* sra() => IfcE(123); public static D* srb() => IfcE(124);
    public static D* src() => IfcE(125); public static D* srd() => IfcE(126); public static D* sre() => IfcE(127); public static D* srf() => IfcE(128); public static D* srg() => IfcE(129);
    public static D* srh() => IfcE(130); public static D* sri() => IfcE(131); public static D* srj() => IfcE(132); public static D* srk() => IfcE(133); public static D* srl() => IfcE(134);
    public static D* srm() => IfcE(135); public static D* srn() => IfcE(136); public static D* sro() => IfcE(137); public static D* srp() => IfcE(138); public static D* srq() => IfcE(139);
    public static D* srr() => IfcE(140); public static D* srs() => IfcE(141); public static D* srt() => IfcE(142); public static D* sru() => IfcE(143); public static D* srv() => IfcE(144);
    public static D* srw() => IfcE(145); public static D* srx() => IfcE(146); public static D* sry() => IfcE(147); public static D* srz() => IfcE(148); public static D* ssa() => IfcE(149);
    public static D* ssb() => IfcE(150); public static D* ssc() => IfcE(151); public static D* ssd() => IfcE(152); public static D* sse() => IfcE(153); public static D* ssf() => IfcE(154);
    public static D* ssg() => IfcE(155); public static D* ssh() => IfcE(156); public static D* ssi() => IfcE(157); public static D* ssj() => IfcE(158); public static D* ssk() => IfcE(159);
    public static D* ssl() => IfcE(160); public static D* ssm() => IfcE(161); public static D* ssn() => IfcE(162); public static D* sso() => IfcE(163); public static D* ssp() => IfcE(164);
    public static D* ssq() => IfcE(165); public static D* ssr() => IfcE(166); public static D* sss() => IfcE(167); public static D* sst() => IfcE(168); public static D* ssu() => IfcE(169);
    public static D* ssv() => IfcE(170); public static D* ssw() => IfcE(171); public static D* ssx() => IfcE(172); public static D* ssy() => IfcE(173); public static D* ssz() => IfcE(174);
    public static D* sta() => IfcE(175); public static D* stb() => IfcE(176); public static D* stc() => IfcE(177); public static D* std() => IfcE(178); public static D* ste() => IfcE(179);
    public static D* stf() => IfcE(180); public static D* stg() => IfcE(181); public static D* sth() => IfcE(182); public static D* sti() => IfcE(183); public static D* stj() => IfcE(184);
    public static D* stk() => IfcE(185); public static D* stl() => IfcE(186); public static D* stm() => IfcE(187); public static D* stn() => IfcE(188); public static D* sto() => IfcE(189);
    public static D* stp() => IfcE(190); public static D* stq() => IfcE(191); public static D* str() => IfcE(192); public static D* sts() => IfcE(193); public static D* stt() => IfcE(194);
    public static D* stu() => IfcE(195); public static D* stv() => IfcE(196); public static D* stw() => IfcE(197); public static D* stx() => IfcE(198); public static D* sty() => IfcE(199);
    public static D* stz() => IfcE(200); public static D* sua() => IfcE(201); public static D* sub() => IfcE(202); public static D* suc() => IfcE(203); public static D* sud() => IfcE(204);
    public static D* sue() => IfcE(205); public static D* suf() => IfcE(206); public static D* sug() => IfcE(207); public static D* suh() => IfcE(208); public static D* sui() => IfcE(209);
    public static D* suj() => IfcE(210); public static D* suk() => IfcE(211); public static D* sul() => IfcE(212); public static D* sum() => IfcE(213); public static D* sun() => IfcE(214);
    public static D* suo() => IfcE(215); public static D* sup() => IfcE(216); public static D* suq() => IfcE(217); public static D* sur() => IfcE(218); public static D* sus() => IfcE(219);
    public static D* sut() => IfcE(220); public static D* suu() => IfcE(221); public static D* suv() => IfcE(222); public static D* suw() => IfcE(223); public static D* sux() => IfcE(224);
    public static D* suy() => IfcE(225); public static D* suz() => IfcE(226); public static D* sva() => IfcE(227); public static D* svb() => IfcE(228); public static D* svc() => IfcE(229);
    public static D* svd() => IfcE(230); public static D* sve() => IfcE(231); public static D* svf() => IfcE(232); public static D* svg() => IfcE(233); public static D* svh() => IfcE(234);
    public static D* svi() => IfcE(235); public static D* svj() => IfcE(236); public static D* svk() => IfcE(237); public static D* svl() => IfcE(238); public static D* svm() => IfcE(239);
    public static D* svn() => IfcE(240); public static D* svo() => IfcE(241); public static D* svp() => IfcE(242); public static D* svq() => IfcE(243); public static D* svr() => IfcE(244);
    public static D* svs() => IfcE(245); public static D* svt() => IfcE(246); public static D* svu() => IfcE(247); public static D* svv() => IfcE(248); public static D* svw() => IfcE(249);
    public static D* svx() => IfcE(250); public static D* svy() => IfcE(251); public static D* svz() => IfcE(252); public static D* swa() => IfcE(253); public static D* swb() => IfcE(254);
    public static D* swc() => IfcE(255); public static D* swd() => IfcE(256); public static D* swe() => IfcE(257); public static D* swf() => IfcE(258); public static D* swg() => IfcE(259);
    public static D* swh() => IfcE(260); public static D* swi() => IfcE(261); public static D* swj() => IfcE(262); public static D* swk() => IfcE(263); public static D* swl() => IfcE(264);
    public static D* swm() => IfcE(265); public static D* swn() => IfcE(266); public static D* swo() => IfcE(267); public static D* swp() => IfcE(268); public static D* swq() => IfcE(269);
    public static D* swr() => IfcE(270); public static D* sws() => IfcE(271); public static D* swt() => IfcE(272); public static D* swu() => IfcE(273); public static D* swv() => IfcE(274);
    public static D* sww() => IfcE(275); public static D* swx() => IfcE(276); public static D* swy() => IfcE(277); public static D* swz() => IfcE(278); public static D* sxa() => IfcE(279);
    public static D* sxb() => IfcE(280); public static D* sxc() => IfcE(281); public static D* sxd() => IfcE(282); public static D* sxe() => IfcE(283); public static D* sxf() => IfcE(284);
    public static D* sxg() => IfcE(285); public static D* sxh() => IfcE(286); public static D* sxi() => IfcE(287); public static D* sxj() => IfcE(288); public static D* sxk() => IfcE(289);
    public static D* sxl() => IfcE(290); public static D* sxm() => IfcE(291); public static D* sxn() => IfcE(292); public static D* sxo() => IfcE(293); public static D* sxp() => IfcE(294);
    public static D* sxq() => IfcE(295); public static D* sxr() => IfcE(296); public static D* sxs() => IfcE(297); public static D* sxt() => IfcE(298); public static D* sxu() => IfcE(299);
    public static D* sxv() => IfcE(300); public static D* sxw() => IfcE(301); public static D* sxx() => IfcE(302); public static D* sxy() => IfcE(303); public static D* sxz() => IfcE(304);
    public static D* sya() => IfcE(305); public static D* syb() => IfcE(306); public static D* syc() => IfcE(307); public static D* syd() => IfcE(308); public static D* sye() => IfcE(309);
    public static D* syf() => IfcE(310); public static D* syg() => IfcE(311); public static D* syh() => IfcE(312); public static D* syi() => IfcE(313); public static D* syj() => IfcE(314);
    public static D* syk() => IfcE(315); public static D* syl() => IfcE(316); public static D* sym() => IfcE(317); public static D* syn() => IfcE(318); public static D* syo() => IfcE(319);
    public static D* syp() => IfcE(320); public static D* syq() => IfcE(321); public static D* syr() => IfcE(322); public static D* sys() => IfcE(323); public static D* syt() => IfcE(324);
    public static D* syu() => IfcE(325); public static D* syv() => IfcE(326); public static D* syw() => IfcE(327); public static D* syx() => IfcE(328); public static D* syy() => IfcE(329);
    public static D* syz() => IfcE(330); public static D* sza() => IfcE(331); public static D* szb() => IfcE(332); public static D* szc() => IfcE(333); public static D* szd() => IfcE(334);
    public static D* sze() => IfcE(335); public static D* szf() => IfcE(336); public static D* szg() => IfcE(337); public static D* szh() => IfcE(338); public static D* szi() => IfcE(339);
    public static D* szj() => IfcE(340); public static D* szk() => IfcE(341); public static D* szl() => IfcE(342); public static D* szm() => IfcE(343); public static D* szn() => IfcE(344);
    public static D* szo() => IfcE(345); public static D* szp() => IfcE(346); public static D* szq() => IfcE(347); public static D* szr() => IfcE(348); public static D* szs() => IfcE(349);
    public static D* szt() => IfcE(350); public static D* szu() => IfcE(351); public static D* szv() => IfcE(352); public static D* szw() => IfcE(353); public static D* szx() => IfcE(354);
    public static D* szy() => IfcE(355); public static D* szz() => IfcE(356); public static D* taa() => IfcE(357); public static D* tab() => IfcE(358); public static D* tac() => IfcE(359);
    public static D* tad() => IfcE(360); public static D* tae() => IfcE(361); public static D* taf() => IfcE(362); public static D* tag() => IfcE(363); public static D* tah() => IfcE(364);
    public static D* tai() => IfcE(365); public static D* taj() => IfcE(366); public static D* tak() => IfcE(367); public static D* tal() => IfcE(368); public static D* tam() => IfcE(369);
    public static D* tan() => IfcE(370); public static D* tao() => IfcE(371); public static D* tap() => IfcE(372); public static D* taq() => IfcE(373); public static D* tar() => IfcE(374);
    public static D* tas() => IfcE(375); public static D* tat() => IfcE(376); public static D* tau() => IfcE(377); public static D* tav() => IfcE(378); public static D* taw() => IfcE(379);
    public static D* tax() => IfcE(380); public static D* tay() => IfcE(381); public static D* taz() => IfcE(382); public static D* tba() => IfcE(383); public static D* tbb() => IfcE(384);
    public static D* tbc() => IfcE(385); public static D* tbd() => IfcE(386); public static D* tbe() => IfcE(387); public static D* tbf() => IfcE(388); public static D* tbg() => IfcE(389);
    public static D* tbh() => IfcE(390); public static D* tbi() => IfcE(391); public static D* tbj() => IfcE(392); public static D* tbk() => IfcE(393); public static D* tbl() => IfcE(394);
    public static D* tbm() => IfcE(395); public static D* tbn() => IfcE(396); public static D* tbo() => IfcE(397); public static D* tbp() => IfcE(398); public static D* tbq() => IfcE(399);
    public static D* tbr() => IfcE(400); public static D* tbs() => IfcE(401); public static D* tbt() => IfcE(402); public static D* tbu() => IfcE(403); public static D* tbv() => IfcE(404);
    public static D* tbw() => IfcE(405); public static D* tbx() => IfcE(406); public static D* tby() => IfcE(407); public static D* tbz() => IfcE(408); public static D* tca() => IfcE(409);
    public static D* tcb() => IfcE(410); public static D* tcc() => IfcE(411); public static D* tcd() => IfcE(412); public static D* tce() => IfcE(413); public static D* tcf() => IfcE(414);
    public static D* tcg() => IfcE(415); public static D* tch() => IfcE(416); public static D* tci() => IfcE(417); public static D* tcj() => IfcE(418); public static D* tck() => IfcE(419);
    public static D* tcl() => IfcE(420); public static D* tcm() => IfcE(421); public static D* tcn() => IfcE(422); public static D* tco() => IfcE(423); public static D* tcp() => IfcE(424);
    public static D* tcq() => IfcE(425); public static D* tcr() => IfcE(426); public static D* tcs() => IfcE(427); public static D* tct() => IfcE(428); public static D* tcu() => IfcE(429);
    public static D* tcv() => IfcE(430); public static D* tcw() => IfcE(431); public static D* tcx() => IfcE(432); public static D* tcy() => IfcE(433); public static D* tcz() => IfcE(434);
    public static D* tda() => IfcE(435); public static D* tdb() => IfcE(436); public static D* tdc() => IfcE(437); public static D* tdd() => IfcE(438); public static D* tde() => IfcE(439);
    public static D* tdf() => IfcE(440); public static D* tdg() => IfcE(441); public static D* tdh() => IfcE(442); public static D* tdi() => IfcE(443); public static D* tdj() => IfcE(444);
    public static D* tdk() => IfcE(445); public static D* tdl() => IfcE(446); public static D* tdm() => IfcE(447); public static D* tdn() => IfcE(448); public static D* tdo() => IfcE(449);
    public static D* tdp() => IfcE(450); public static D* tdq() => IfcE(451); public static D* tdr() => IfcE(452); public static D* tds() => IfcE(453); public static D* tdt() => IfcE(454);
    public static D* tdu() => IfcE(455); public static D* tdv() => IfcE(456); public static D* tdw() => IfcE(457); public static D* tdx() => IfcE(458); public static D* tdy() => IfcE(459);
    public static D* tdz() => IfcE(460); public static D* tea() => IfcE(461); public static D* teb() => IfcE(462); public static D* tec() => IfcE(463); public static D* ted() => IfcE(464);
    public static D* tee() => IfcE(465); public static D* tef() => IfcE(466); public static D* teg() => IfcE(467); public static D* teh() => IfcE(468); public static D* tei() => IfcE(469);
    public static D* tej() => IfcE(470); public static D* tek() => IfcE(471); public static D* tel() => IfcE(472); public static D* tem() => IfcE(473); public static D* ten() => IfcE(474);
    public static D* teo() => IfcE(475); public static D* tep() => IfcE(476); public static D* teq() => IfcE(477); public static D* ter() => IfcE(478); public static D* tes() => IfcE(479);
    public static D* tet() => IfcE(480); public static D* teu() => IfcE(481); public static D* tev() => IfcE(482); public static D* tew() => IfcE(483); public static D* tex() => IfcE(484);
    public static D* tey() => IfcE(485); public static D* tez() => IfcE(486); public static D* tfa() => IfcE(487); public static D* tfb() => IfcE(488); public static D* tfc() => IfcE(489);
    public static D* tfd() => IfcE(490); public static D* tfe() => IfcE(491); public static D* tff() => IfcE(492); public static D* tfg() => IfcE(493); public static D* tfh() => IfcE(494);
    public static D* tfi() => IfcE(495); public static D* tfj() => IfcE(496); public static D* tfk() => IfcE(497); public static D* tfl() => IfcE(498); public static D* tfm() => IfcE(499);
    public static D* tfn() => IfcE(500); public static D* tfo() => IfcE(501); public static D* tfp() => IfcE(502); public static D* tfq() => IfcE(503); public static D* tfr() => IfcE(504);
    public static D* tfs() => IfcE(505); public static D* tft() => IfcE(506); public static D* tfu() => IfcE(507); public static D* tfv() => IfcE(508); public static D* tfw() => IfcE(509);
    public static D* tfx() => IfcE(510); public static D* tfy() => IfcE(511); public static D* tfz() => IfcE(512); public static D* tga() => IfcE(513); public static D* tgb() => IfcE(514);
    public static D* tgc() => IfcE(515); public static D* tgd() => IfcE(516); public static D* tge() => IfcE(517); public static D* tgf() => IfcE(518); public static D* tgg() => IfcE(519);
    public static D* tgh() => IfcE(520); public static D* tgi() => IfcE(521); public static D* tgj() => IfcE(522); public static D* tgk() => IfcE(523); public static D* tgl() => IfcE(524);
    public static D* tgm() => IfcE(525); public static D* tgn() => IfcE(526); public static D* tgo() => IfcE(527); public static D* tgp() => IfcE(528); public static D* tgq() => IfcE(529);
    public static D* tgr() => IfcE(530); public static D* tgs() => IfcE(531); public static D* tgt() => IfcE(532); public static D* tgu() => IfcE(533); public static D* tgv() => IfcE(534);
    public static D* tgw() => IfcE(535); public static D* tgx() => IfcE(536); public static D* tgy() => IfcE(537); public static D* tgz() => IfcE(538); public static D* tha() => IfcE(539);
    public static D* thb() => IfcE(540); public static D* thc() => IfcE(541); public static D* thd() => IfcE(542); public static D* the() => IfcE(543); public static D* thf() => IfcE(544);
    public static D* thg() => IfcE(545); public static D* thh() => IfcE(546); public static D* thi() => IfcE(547); public static D* thj() => IfcE(548); public static D* thk() => IfcE(549);
    public static D* thl() => IfcE(550); public static D* thm() => IfcE(551); public static D* thn() => IfcE(552); public static D* tho() => IfcE(553); public static D* thp() => IfcE(554);
    public static D* thq() => IfcE(555); public static D* thr() => IfcE(556); public static D* ths() => IfcE(557); public static D* tht() => IfcE(558); public static D* thu() => IfcE(559);
    public static D* thv() => IfcE(560); public static D* thw() => IfcE(561); public static D* thx() => IfcE(562); public static D* thy() => IfcE(563); public static D* thz() => IfcE(564);
    public static D* tia() => IfcE(565); public static D* tib() => IfcE(566); public static D* tic() => IfcE(567); public static D* tid() => IfcE(568); public static D* tie() => IfcE(569);
    public static D* tif() => IfcE(570); public static D* tig() => IfcE(571); public static D* tih() => IfcE(572); public static D* tii() => IfcE(573); public static D* tij() => IfcE(574);
    public static D* tik() => IfcE(575); public static D* til() => IfcE(576); public static D* tim() => IfcE(577); public static D* tin() => IfcE(578); public static D* tio() => IfcE(579);
    public static D* tip() => IfcE(580); public static D* tiq() => IfcE(581); public static D* tir() => IfcE(582); public static D* tis() => IfcE(583); public static D* tit() => IfcE(584);
    public static D* tiu() => IfcE(585); public static D* tiv() => IfcE(586); public static D* tiw() => IfcE(587); public static D* tix() => IfcE(588); public static D* tiy() => IfcE(589);
    public static D* tiz() => IfcE(590); public static D* tja() => IfcE(591); public static D* tjb() => IfcE(592); public static D* tjc() => IfcE(593); public static D* tjd() => IfcE(594);
    public static D* tje() => IfcE(595); public static D* tjf() => IfcE(596); public static D* tjg() => IfcE(597); public static D* tjh() => IfcE(598); public static D* tji() => IfcE(599);
    public static D* tjj() => IfcE(600); public static D* tjk() => IfcE(601); public static D* tjl() => IfcE(602); public static D* tjm() => IfcE(603); public static D* tjn() => IfcE(604);
    public static D* tjo() => IfcE(605); public static D* tjp() => IfcE(606); public static D* tjq() => IfcE(607); public static D* tjr() => IfcE(608); public static D* tjs() => IfcE(609);
    public static D* tjt() => IfcE(610); public static D* tju() => IfcE(611); public static D* tjv() => IfcE(612); public static D* tjw() => IfcE(613); public static D* tjx() => IfcE(614);
    public static D* tjy() => IfcE(615); public static D* tjz() => IfcE(616); public static D* tka() => IfcE(617); public static D* tkb() => IfcE(618); public static D* tkc() => IfcE(619);
    public static D* tkd() => IfcE(620); public static D* tke() => IfcE(621); public static D* tkf() => IfcE(622); public static D* tkg() => IfcE(623); public static D* tkh() => IfcE(624);
    public static D* tki() => IfcE(625); public static D* tkj() => IfcE(626); public static D* tkk() => IfcE(627); public static D* tkl() => IfcE(628); public static D* tkm() => IfcE(629);
    public static D* tkn() => IfcE(630); public static D* tko() => IfcE(631); public static D* tkp() => IfcE(632); public static D* tkq() => IfcE(633); public static D* tkr() => IfcE(634);
    public static D* tks() => IfcE(635); public static D* tkt() => IfcE(636); public static D* tku() => IfcE(637); public static D* tkv() => IfcE(638); public static D* tkw() => IfcE(639);
    public static D* tkx() => IfcE(640); public static D* tky() => IfcE(641); public static D* tkz() => IfcE(642); public static D* tla() => IfcE(643); public static D* tlb() => IfcE(644);
    public static D* tlc() => IfcE(645); public static D* tld() => IfcE(646); public static D* tle() => IfcE(647); public static D* tlf() => IfcE(648); public static D* tlg() => IfcE(649);
    public static D* tlh() => IfcE(650); public static D* tli() => IfcE(651); public static D* tlj() => IfcE(652); public static D* tlk() => IfcE(653); public static D* tll() => IfcE(654);
    public static D* tlm() => IfcE(655); public static D* tln() => IfcE(656); public static D* tlo() => IfcE(657); public static D* tlp() => IfcE(658); public static D* tlq() => IfcE(659);
    public static D* tlr() => IfcE(660); public static D* tls() => IfcE(661); public static D* tlt() => IfcE(662); public static D* tlu() => IfcE(663); public static D* tlv() => IfcE(664);
    public static D* tlw() => IfcE(665); public static D* tlx() => IfcE(666); public static D* tly() => IfcE(667); public static D* tlz() => IfcE(668); public static D* tma() => IfcE(669);
    public static D* tmb() => IfcE(670); public static D* tmc() => IfcE(671); public static D* tmd() => IfcE(672); public static D* tme() => IfcE(673); public static D* tmf() => IfcE(674);
    public static D* tmg() => IfcE(675); public static D* tmh() => IfcE(676); public static D* tmi() => IfcE(677); public static D* tmj() => IfcE(678); public static D* tmk() => IfcE(679);
    public static D* tml() => IfcE(680); public static D* tmm() => IfcE(681); public static D* tmn() => IfcE(682); public static D* tmo() => IfcE(683); public static D* tmp() => IfcE(684);
    public static D* tmq() => IfcE(685); public static D* tmr() => IfcE(686); public static D* tms() => IfcE(687); public static D* tmt() => IfcE(688); public static D* tmu() => IfcE(689);
    public static D* tmv() => IfcE(690); public static D* tmw() => IfcE(691); public static D* tmx() => IfcE(692); public static D* tmy() => IfcE(693); public static D* tmz() => IfcE(694);
    public static D* tna() => IfcE(695); public static D* tnb() => IfcE(696); public static D* tnc() => IfcE(697); public static D* tnd() => IfcE(698); public static D* tne() => IfcE(699);
    public static D* tnf() => IfcE(700); public static D* tng() => IfcE(701); public static D* tnh() => IfcE(702); public static D* tni() => IfcE(703); public static D* tnj() => IfcE(704);
    public static D* tnk() => IfcE(705); public static D* tnl() => IfcE(706); public static D* tnm() => IfcE(707); public static D* tnn() => IfcE(708); public static D* tno() => IfcE(709);
    public static D* tnp() => IfcE(710); public static D* tnq() => IfcE(711); public static D* tnr() => IfcE(712); public static D* tns() => IfcE(713); public static D* tnt() => IfcE(714);
    public static D* tnu() => IfcE(715); public static D* tnv() => IfcE(716); public static D* tnw() => IfcE(717); public static D* tnx() => IfcE(718); public static D* tny() => IfcE(719);
    public static D* tnz() => IfcE(720); public static D* toa() => IfcE(721); public static D* tob() => IfcE(722); public static D* toc() => IfcE(723); public static D* tod() => IfcE(724);
    public static D* toe() => IfcE(725); public static D* tof() => IfcE(726); public static D* tog() => IfcE(727); public static D* toh() => IfcE(728); public static D* toi() => IfcE(729);
    public static D* toj() => IfcE(730); public static D* tok() => IfcE(731); public static D* tol() => IfcE(732); public static D* tom() => IfcE(733); public static D* ton() => IfcE(734);
    public static D* too() => IfcE(735); public static D* top() => IfcE(736); public static D* toq() => IfcE(737); public static D* tor() => IfcE(738); public static D* tos() => IfcE(739);
    public static D* tot() => IfcE(740); public static D* tou() => IfcE(741); public static D* tov() => IfcE(742); public static D* tow() => IfcE(743); public static D* tox() => IfcE(744);
    public static D* toy() => IfcE(745); public static D* toz() => IfcE(746); public static D* tpa() => IfcE(747); public static D* tpb() => IfcE(748); public static D* tpc() => IfcE(749);
    public static D* tpd() => IfcE(750); public static D* tpe() => IfcE(751); public static D* tpf() => IfcE(752); public static D* tpg() => IfcE(753); public static D* tph() => IfcE(754);
    public static D* tpi() => IfcE(755); public static D* tpj() => IfcE(756); public static D* tpk() => IfcE(757); public static D* tpl() => IfcE(758); public static D* tpm() => IfcE(759);
    public static D* tpn() => IfcE(760); public static D* tpo() => IfcE(761); public static D* tpp() => IfcE(762); public static D* tpq() => IfcE(763); public static D* tpr() => IfcE(764);
    public static D* tps() => IfcE(765); public static D* tpt() => IfcE(766); public static D* tpu() => IfcE(767); public static D* tpv() => IfcE(768); public static D* tpw() => IfcE(769);
    public static D* tpx() => IfcE(770); public static D* tpy() => IfcE(771); public static D* tpz() => IfcE(772); public static D* tqa() => IfcE(773); public static D* tqb() => IfcE(774);
    public static D* tqc() => IfcE(775); public static D* tqd() => IfcE(776); public static D* tqe() => IfcE(777); public static D* tqf() => IfcE(778); public static D* tqg() => IfcE(779);
    public static D* tqh() => IfcE(780); public static D* tqi() => IfcE(781); public static D* tqj() => IfcE(782); public static D* tqk() => IfcE(783); public static D* tql() => IfcE(784);
    public static D* tqm() => IfcE(785); public static D* tqn() => IfcE(786); public static D* tqo() => IfcE(787); public static D* tqp() => IfcE(788); public static D* tqq() => IfcE(789);
    public static D* tqr() => IfcE(790); public static D* tqs() => IfcE(791); public static D* tqt() => IfcE(792); public static D* tqu() => IfcE(793); public static D* tqv() => IfcE(794);
    public static D* tqw() => IfcE(795); public static D* tqx() => IfcE(796); public static D* tqy() => IfcE(797); public static D* tqz() => IfcE(798); public static D* tra() => IfcE(799);
    public static D* trb() => IfcE(800); public static D* trc() => IfcE(801); public static D* trd() => IfcE(802); public static D* tre() => IfcE(803); public static D* trf() => IfcE(804);
    public static D* trg() => IfcE(805); public static D* trh() => IfcE(806); public static D* tri() => IfcE(807); public static D* trj() => IfcE(808); public static D* trk() => IfcE(809);
    public static D* trl() => IfcE(810); public static D* trm() => IfcE(811); public static D* trn() => IfcE(812); public static D* tro() => IfcE(813); public static D* trp() => IfcE(814);
    public static D* trq() => IfcE(815); public static D* trr() => IfcE(816); public static D* trs() => IfcE(817); public static D* trt() => IfcE(818); public static D* tru() => IfcE(819);
    public static D* trv() => IfcE(820); public static D* trw() => IfcE(821); public static D* trx() => IfcE(822); public static D* trxa() => IfcE(823); public static D* @try() => IfcE(824);
    public static D* trz() => IfcE(825); public static D* tsa() => IfcE(826); public static D* tsb() => IfcE(827); public static D* tsc() => IfcE(828); public static D* tsd() => IfcE(829);
    public static D* tse() => IfcE(830); public static D* tsf() => IfcE(831); public static D* tsg() => IfcE(832); public static D* tsh() => IfcE(833); public static D* tsi() => IfcE(834);
    public static D* tsj() => IfcE(835); public static D* tsk() => IfcE(836); public static D* tsl() => IfcE(837); public static D* tsm() => IfcE(838); public static D* tsn() => IfcE(839);
    public static D* tso() => IfcE(840); public static D* tsp() => IfcE(841); public static D* tsq() => IfcE(842); public static D* tsr() => IfcE(843); public static D* tss() => IfcE(844);
    public static D* tst() => IfcE(845); public static D* tsu() => IfcE(846); public static D* tsv() => IfcE(847); public static D* tsw() => IfcE(848); public static D* tsx() => IfcE(849);
    public static D* tsy() => IfcE(850); public static D* tsz() => IfcE(851); public static D* tta() => IfcE(852); public static D* ttb() => IfcE(853); public static D* ttc() => IfcE(854);
    public static D* ttd() => IfcE(855); public static D* tte() => IfcE(856); public static D* ttf() => IfcE(857); public static D* ttg() => IfcE(858); public static D* tth() => IfcE(859);
    public static D* tti() => IfcE(860); public static D* ttj() => IfcE(861); public static D* ttk() => IfcE(862); public static D* ttl() => IfcE(863); public static D* ttm() => IfcE(864);
    public static D* ttn() => IfcE(865); public static D* tto() => IfcE(866); public static D* ttp() => IfcE(867); public static D* ttq() => IfcE(868); public static D* ttr() => IfcE(869);
    public static D* tts() => IfcE(870); public static D* ttt() => IfcE(871); public static D* ttu() => IfcE(872); public static D* ttv() => IfcE(873); public static D* ttw() => IfcE(874);
    public static D* ttx() => IfcE(875); public static D* tty() => IfcE(876); public static D* ttz() => IfcE(877); public static D* tua() => IfcE(878); public static D* tub() => IfcE(879);
    public static D* tuc() => IfcE(880); public static D* tud() => IfcE(881); public static D* tue() => IfcE(882); public static D* tuf() => IfcE(883); public static D* tug() => IfcE(884);
    public static D* tuh() => IfcE(885); public static D* tui() => IfcE(886); public static D* tuj() => IfcE(887); public static D* tuk() => IfcE(888); public static D* tul() => IfcE(889);
    public static D* tum() => IfcE(890); public static D* tun() => IfcE(891); public static D* tuo() => IfcE(892); public static D* tup() => IfcE(893); public static D* tuq() => IfcE(894);
    public static D* tur() => IfcE(895); public static D* tus() => IfcE(896); public static D* tut() => IfcE(897); public static D* tuu() => IfcE(898); public static D* tuv() => IfcE(899);
    public static D* tuw() => IfcE(900); public static D* tux() => IfcE(901); public static D* tuy() => IfcE(902); public static D* tuz() => IfcE(903); public static D* tva() => IfcE(904);
    public static D* tvb() => IfcE(905); public static D* tvc() => IfcE(906); public static D* tvd() => IfcE(907); public static D* tve() => IfcE(908); public static D* tvf() => IfcE(909);
    public static D* tvg() => IfcE(910); public static D* tvh() => IfcE(911); public static D* tvi() => IfcE(912); public static D* tvj() => IfcE(913); public static D* tvk() => IfcE(914);
    public static IntPtr sgm() => IfcS(0); public static IntPtr sgn() => IfcS(1); public static IntPtr sgo() => IfcS(2); public static IntPtr sgp() => IfcS(3); public static IntPtr sgq() => IfcS(4);
    public static IntPtr sgr() => IfcS(5); public static IntPtr sgs() => IfcS(6); public static IntPtr sgt() => IfcS(7); public static IntPtr sgu() => IfcS(8); public static IntPtr sgv() => IfcS(9);
    public static IntPtr sgw() => IfcS(10); public static IntPtr sgx() => IfcS(11); public static IntPtr sgy() => IfcS(12); public static IntPtr sgz() => IfcS(13); public static IntPtr sg0() => IfcS(14);
    public static IntPtr sg1() => IfcS(15); public static IntPtr sg2() => IfcS(16); public static IntPtr sg3() => IfcS(17); public static IntPtr sg4() => IfcS(18); public static IntPtr sg5() => IfcS(19);
    public static IntPtr sg6() => IfcS(20); public static IntPtr sg7() => IfcS(21); public static IntPtr sg8() => IfcS(22); public static IntPtr sg9() => IfcS(23); public static IntPtr sha() => IfcS(24);
    public static IntPtr shb() => IfcS(25); public static IntPtr shc() => IfcS(26); public static IntPtr shd() => IfcS(27); public static IntPtr she() => IfcS(28); public static IntPtr shf() => IfcS(29);
    public static IntPtr shg() => IfcS(30); public static IntPtr shh() => IfcS(31); public static IntPtr shi() => IfcS(32); public static IntPtr shj() => IfcS(33); public static IntPtr shk() => IfcS(34);
    public static IntPtr shl() => IfcS(35); public static IntPtr shm() => IfcS(36); public static IntPtr shn() => IfcS(37); public static IntPtr sho() => IfcS(38); public static IntPtr shp() => IfcS(39);
    public static IntPtr shq() => IfcS(40); public static IntPtr shr() => IfcS(41); public static IntPtr shs() => IfcS(42); public static IntPtr sht() => IfcS(43); public static IntPtr shu() => IfcS(44);
    public static IntPtr shv() => IfcS(45); public static IntPtr shw() => IfcS(46); public static IntPtr shx() => IfcS(47); public static IntPtr shy() => IfcS(48); public static IntPtr shz() => IfcS(49);
    public static IntPtr sh0() => IfcS(50); public static IntPtr sh1() => IfcS(51); public static IntPtr sh2() => IfcS(52); public static IntPtr sh3() => IfcS(53); public static IntPtr sh4() => IfcS(54);
    public static IntPtr sh5() => IfcS(55); public static IntPtr sh6() => IfcS(56); public static IntPtr sh7() => IfcS(57); public static IntPtr sh8() => IfcS(58); public static IntPtr sh9() => IfcS(59);
    public static IntPtr shaa() => IfcS(60); public static IntPtr shba() => IfcS(61); public static IntPtr shca() => IfcS(62); public static IntPtr shda() => IfcS(63); public static IntPtr sheb() => IfcS(64);
    public static IntPtr shfb() => IfcS(65); public static IntPtr shgb() => IfcS(66); public static IntPtr shhb() => IfcS(67);
    public static IntPtr Array_1_2_soIfcLengthMeasure() => IfcV(); public static IntPtr Array_1_2_sodouble() => IfcV(); public static IntPtr List_0_soIfcInteger() => IfcV();
    public static IntPtr List_0_soint() => IfcV(); public static IntPtr List_1_2_soIfcLengthMeasure() => IfcV(); public static IntPtr List_1_2_soIfcPcurve() => IfcV();
    public static IntPtr List_1_3_soIfcLengthMeasure() => IfcV(); public static IntPtr List_1_8_soIfcSoundValue() => IfcV(); public static IntPtr List_1_soIfcActorRole() => IfcV();
    public static IntPtr List_1_soIfcAddress() => IfcV(); public static IntPtr List_1_soIfcAlignment2DHorizontalSegment() => IfcV(); public static IntPtr List_1_soIfcAlignment2DVerticalSegment() => IfcV();
    public static IntPtr List_1_soIfcAppliedValue() => IfcV(); public static IntPtr List_1_soIfcBendingParameterSelect() => IfcV(); public static IntPtr List_1_soIfcBinary() => IfcV();
    public static IntPtr List_1_soIfcCompositeCurveSegment() => IfcV(); public static IntPtr List_1_soIfcConstraint() => IfcV(); public static IntPtr List_1_soIfcCostValue() => IfcV();
    public static IntPtr List_1_soIfcCurveStyleFontPattern() => IfcV(); public static IntPtr List_1_soIfcDateTimeSelect() => IfcV(); public static IntPtr List_1_soIfcDistanceExpression() => IfcV();
    public static IntPtr List_1_soIfcGridAxis() => IfcV(); public static IntPtr List_1_soIfcIdentifier() => IfcV(); public static IntPtr List_1_soIfcIndexedPolygonalFace() => IfcV();
    public static IntPtr List_1_soIfcInteger() => IfcV(); public static IntPtr List_1_soIfcIrregularTimeSeriesValue() => IfcV(); public static IntPtr List_1_soIfcLabel() => IfcV();
    public static IntPtr List_1_soIfcLightDistributionData() => IfcV(); public static IntPtr List_1_soIfcLuminousIntensityDistributionMeasure() => IfcV(); public static IntPtr List_1_soIfcMaterial() => IfcV();
    public static IntPtr List_1_soIfcMaterialLayer() => IfcV(); public static IntPtr List_1_soIfcMaterialProfile() => IfcV(); public static IntPtr List_1_soIfcObjectDefinition() => IfcV();
    public static IntPtr List_1_soIfcOrientedEdge() => IfcV(); public static IntPtr List_1_soIfcPhysicalQuantity() => IfcV(); public static IntPtr List_1_soIfcPlaneAngleMeasure() => IfcV();
    public static IntPtr List_1_soIfcPositiveInteger() => IfcV(); public static IntPtr List_1_soIfcReal() => IfcV(); public static IntPtr List_1_soIfcRelAssignsToProjectOrder() => IfcV();
    public static IntPtr List_1_soIfcRepresentation() => IfcV(); public static IntPtr List_1_soIfcRepresentationMap() => IfcV(); public static IntPtr List_1_soIfcSectionReinforcementProperties() => IfcV();
    public static IntPtr List_1_soIfcSegmentIndexSelect() => IfcV(); public static IntPtr List_1_soIfcShapeModel() => IfcV(); public static IntPtr List_1_soIfcSimpleValue() => IfcV();
    public static IntPtr List_1_soIfcStructuralLoad() => IfcV(); public static IntPtr List_1_soIfcStructuralLoadOrResult() => IfcV(); public static IntPtr List_1_soIfcSurfaceTexture() => IfcV();
    public static IntPtr List_1_soIfcTableColumn() => IfcV(); public static IntPtr List_1_soIfcTableRow() => IfcV(); public static IntPtr List_1_soIfcText() => IfcV();
    public static IntPtr List_1_soIfcTextFontName() => IfcV(); public static IntPtr List_1_soIfcTimePeriod() => IfcV(); public static IntPtr List_1_soIfcTimeSeriesValue() => IfcV();
    public static IntPtr List_1_soIfcURIReference() => IfcV(); public static IntPtr List_1_soIfcValue() => IfcV(); public static IntPtr List_1_sList_1_2_soIfcLengthMeasure() => IfcV();
    public static IntPtr List_1_sList_2_2_soIfcLengthMeasure() => IfcV(); public static IntPtr List_1_sList_2_2_soIfcParameterValue() => IfcV(); public static IntPtr List_1_sList_3_3_soIfcLengthMeasure() => IfcV();
    public static IntPtr List_1_sList_3_3_soIfcNormalisedRatioMeasure() => IfcV(); public static IntPtr List_1_sList_3_3_soIfcParameterValue() => IfcV(); public static IntPtr List_1_sList_3_3_soIfcPositiveInteger() => IfcV();
    public static IntPtr List_1_sList_3_soIfcPositiveInteger() => IfcV(); public static IntPtr List_1_sounsigned_int() => IfcV(); public static IntPtr List_2_2_soIfcGridAxis() => IfcV();
    public static IntPtr List_2_2_soIfcLengthMeasure() => IfcV(); public static IntPtr List_2_2_soIfcParameterValue() => IfcV(); public static IntPtr List_2_2_soIfcVector() => IfcV();
    public static IntPtr List_2_3_soIfcLengthMeasure() => IfcV(); public static IntPtr List_2_3_soIfcReal() => IfcV(); public static IntPtr List_2_3_sodouble() => IfcV();
    public static IntPtr List_2_soIfcAxis2Placement3D() => IfcV(); public static IntPtr List_2_soIfcCartesianPoint() => IfcV(); public static IntPtr List_2_soIfcDistanceExpression() => IfcV();
    public static IntPtr List_2_soIfcInteger() => IfcV(); public static IntPtr List_2_soIfcParameterValue() => IfcV(); public static IntPtr List_2_soIfcPositiveInteger() => IfcV();
    public static IntPtr List_2_soIfcPositiveLengthMeasure() => IfcV(); public static IntPtr List_2_soIfcProfileDef() => IfcV(); public static IntPtr List_2_soIfcReal() => IfcV();
    public static IntPtr List_2_soIfcStructuralLoad() => IfcV(); public static IntPtr List_2_sList_2_soIfcCartesianPoint() => IfcV(); public static IntPtr List_2_sList_2_soIfcReal() => IfcV();
    public static IntPtr List_2_sodouble() => IfcV(); public static IntPtr List_3_3_soIfcLengthMeasure() => IfcV(); public static IntPtr List_3_3_soIfcNormalisedRatioMeasure() => IfcV();
    public static IntPtr List_3_3_soIfcParameterValue() => IfcV(); public static IntPtr List_3_3_soIfcPositiveInteger() => IfcV(); public static IntPtr List_3_3_soIfcRatioMeasure() => IfcV();
    public static IntPtr List_3_4_soint() => IfcV(); public static IntPtr List_3_soIfcCartesianPoint() => IfcV(); public static IntPtr List_3_soIfcPositiveInteger() => IfcV();
    public static IntPtr List_3_soIfcTextureVertex() => IfcV(); public static IntPtr Set_0_soIfcCurve() => IfcV(); public static IntPtr Set_0_soIfcPresentationStyle() => IfcV();
    public static IntPtr Set_0_soIfcPresentationStyleSelect() => IfcV(); public static IntPtr Set_1_2_soIfcTrimmingSelect() => IfcV(); public static IntPtr Set_1_5_soIfcSurfaceStyleElementSelect() => IfcV();
    public static IntPtr Set_1_soIfcActorSelect() => IfcV(); public static IntPtr Set_1_soIfcAppliedValue() => IfcV(); public static IntPtr Set_1_soIfcApproval() => IfcV();
    public static IntPtr Set_1_soIfcBoundaryCurve() => IfcV(); public static IntPtr Set_1_soIfcClassificationItem() => IfcV(); public static IntPtr Set_1_soIfcClassificationNotationFacet() => IfcV();
    public static IntPtr Set_1_soIfcClassificationNotationSelect() => IfcV(); public static IntPtr Set_1_soIfcClassificationSelect() => IfcV(); public static IntPtr Set_1_soIfcClosedShell() => IfcV();
    public static IntPtr Set_1_soIfcConnectedFaceSet() => IfcV(); public static IntPtr Set_1_soIfcConstraint() => IfcV(); public static IntPtr Set_1_soIfcCovering() => IfcV();
    public static IntPtr Set_1_soIfcCurve() => IfcV(); public static IntPtr Set_1_soIfcDayInMonthNumber() => IfcV(); public static IntPtr Set_1_soIfcDayInWeekNumber() => IfcV();
    public static IntPtr Set_1_soIfcDefinitionSelect() => IfcV(); public static IntPtr Set_1_soIfcDerivedUnitElement() => IfcV(); public static IntPtr Set_1_soIfcDistributionControlElement() => IfcV();
    public static IntPtr Set_1_soIfcDocumentInformation() => IfcV(); public static IntPtr Set_1_soIfcDocumentReference() => IfcV(); public static IntPtr Set_1_soIfcDocumentSelect() => IfcV();
    public static IntPtr Set_1_soIfcDraughtingCalloutElement() => IfcV(); public static IntPtr Set_1_soIfcElement() => IfcV(); public static IntPtr Set_1_soIfcFace() => IfcV();
    public static IntPtr Set_1_soIfcFaceBound() => IfcV(); public static IntPtr Set_1_soIfcFillAreaStyleTileShapeSelect() => IfcV(); public static IntPtr Set_1_soIfcFillStyleSelect() => IfcV();
    public static IntPtr Set_1_soIfcGeometricSetSelect() => IfcV(); public static IntPtr Set_1_soIfcLayeredItem() => IfcV(); public static IntPtr Set_1_soIfcLibraryReference() => IfcV();
    public static IntPtr Set_1_soIfcMaterial() => IfcV(); public static IntPtr Set_1_soIfcMaterialConstituent() => IfcV(); public static IntPtr Set_1_soIfcMonthInYearNumber() => IfcV();
    public static IntPtr Set_1_soIfcObject() => IfcV(); public static IntPtr Set_1_soIfcObjectDefinition() => IfcV(); public static IntPtr Set_1_soIfcOrganization() => IfcV();
    public static IntPtr Set_1_soIfcPerson() => IfcV(); public static IntPtr Set_1_soIfcPhysicalQuantity() => IfcV(); public static IntPtr Set_1_soIfcPresentationStyleAssignment() => IfcV();
    public static IntPtr Set_1_soIfcPresentationStyleSelect() => IfcV(); public static IntPtr Set_1_soIfcProduct() => IfcV(); public static IntPtr Set_1_soIfcProperty() => IfcV();
    public static IntPtr Set_1_soIfcPropertySetDefinition() => IfcV(); public static IntPtr Set_1_soIfcPropertyTemplate() => IfcV(); public static IntPtr Set_1_soIfcReinforcementBarProperties() => IfcV();
    public static IntPtr Set_1_soIfcRelaxation() => IfcV(); public static IntPtr Set_1_soIfcRepresentationContext() => IfcV(); public static IntPtr Set_1_soIfcRepresentationItem() => IfcV();
    public static IntPtr Set_1_soIfcResourceObjectSelect() => IfcV(); public static IntPtr Set_1_soIfcRoot() => IfcV(); public static IntPtr Set_1_soIfcShell() => IfcV();
    public static IntPtr Set_1_soIfcSpatialElement() => IfcV(); public static IntPtr Set_1_soIfcSpatialStructureElement() => IfcV(); public static IntPtr Set_1_soIfcStructuralLoadGroup() => IfcV();
    public static IntPtr Set_1_soIfcStructuralResultGroup() => IfcV(); public static IntPtr Set_1_soIfcStyleAssignmentSelect() => IfcV(); public static IntPtr Set_1_soIfcStyledItem() => IfcV();
    public static IntPtr Set_1_soIfcUnit() => IfcV(); public static IntPtr Set_1_soIfcVertexBasedTextureMap() => IfcV(); public static IntPtr Set_1_soIfcWorkTime() => IfcV();
    public static IntPtr Set_2_soIfcProfileDef() => IfcV();

    private static D* IfcE(int place) => IfcCatalogue.Entity(place);
    private static IntPtr IfcS(int place) => IfcCatalogue.Selector(place);
    private static IntPtr IfcV([CallerMemberName] string accessor = null) => IfcCatalogue.Vector(accessor);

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

/// <summary>A native descriptor record: its name and an ANSI copy of it.</summary>
internal sealed class IfcDescriptor
{
    public string Name;
    public IntPtr AnsiName;
}

internal static unsafe class IfcCatalogue
{
    private static readonly Dictionary<string, IntPtr> s_records = new Dictionary<string, IntPtr>();
    private static string[] s_entityNames, s_selectorNames;
    private static Dictionary<string, string> s_parents4, s_parents2x3;
    private static HashSet<string> s_only4;

    internal static EntityDesc* Entity(int place)
        => (EntityDesc*)Record(FieldNames(ref s_entityNames, typeof(Seltevel.Ifc.IfcEntityDesc))[place]);

    internal static IntPtr Selector(int place)
        => Record(FieldNames(ref s_selectorNames, typeof(Seltevel.Ifc.IfcSelectorDesc))[place]);

    internal static IntPtr Vector([CallerMemberName] string accessor = null) => Record(accessor);

    /// <summary>The public static descriptor fields of a class, by name (ordinal order).</summary>
    private static string[] FieldNames(ref string[] names, Type type)
    {
        if (names == null)
        {
            var list = new List<string>();
            foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                if (field.FieldType == type)
                    list.Add(field.Name);
            list.Sort(string.CompareOrdinal);
            names = list.ToArray();
        }
        return names;
    }

    private static IntPtr Record(string name)
    {
        lock (s_records)
        {
            if (!s_records.TryGetValue(name, out IntPtr p))
                s_records[name] = p = NativeObjects.New(new IfcDescriptor { Name = name, AnsiName = Marshal.StringToHGlobalAnsi(name) });
            return p;
        }
    }

    internal static string NameOf(void* desc) => NativeObjects.Get<IfcDescriptor>(desc)?.Name;

    internal static sbyte* AnsiName(void* desc)
    {
        IfcDescriptor record = NativeObjects.Get<IfcDescriptor>(desc);
        return record == null ? null : (sbyte*)record.AnsiName;
    }

    /// <summary>The entity descriptor of a name, or null for a name that is no entity.</summary>
    internal static EntityDesc* EntityByName(string name)
    {
        int place = Array.BinarySearch(FieldNames(ref s_entityNames, typeof(Seltevel.Ifc.IfcEntityDesc)), name, StringComparer.Ordinal);
        return place < 0 ? null : Entity(place);
    }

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
