// Helpers for the rules of the home screen's cards (CardItem.RulesJavascript). Before each rule is
// evaluated the app sets the globals offers, tags, nearestLocation, appVersion, systemVersion, appId
// and platform, so the helpers read them at call time. A name given to a helper matches
// case-insensitively; without one every item counts.

function toArray(list) {
    if (!list) return [];
    if (Array.isArray(list)) return list;
    var items = [];
    for (var i = 0; i < list.Count; i++) items.push(list[i]);
    return items;
}

function sameText(a, b) {
    return String(a || '').toLowerCase() === String(b || '').toLowerCase();
}

function offerCount(couponCode) {
    return toArray(offers).filter(function (o) { return !o.Redeemed && (!couponCode || sameText(o.CouponCode, couponCode)); }).length;
}

function redeemedOffers() {
    return toArray(offers).filter(function (o) { return o.Redeemed; });
}

function redeemedOfferCount(couponCode) {
    return redeemedOffers().filter(function (o) { return !couponCode || sameText(o.CouponCode, couponCode); }).length;
}

function tagCount(name) {
    return toArray(tags).filter(function (t) { return !name || sameText(t.Name, name); }).length;
}
