namespace NationalInstruments { class _t{} }
namespace NationalInstruments.UI { class _t{} }
namespace NationalInstruments.UI.WindowsForms { class _t{} }
namespace NationalInstruments.VisaNS { class _t{} }
namespace NationalInstruments.Analysis.Math { class _t{} }
