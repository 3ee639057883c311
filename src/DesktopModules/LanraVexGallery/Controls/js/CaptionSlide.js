/* Caption slide: each caption of a .captionslide item slides up over its thumbnail while the pointer is on it.
   registerPM() is the control's startup call; it runs after the page loads and again after each async postback. */
function registerPM() {
    jQuery('.captionslide').each(function () {
        var item = jQuery(this), caption = item.children('.caption.infocaption');
        var speed = parseInt(item.closest('[data-caption-speed]').data('caption-speed'), 10) || 400;
        caption.css({ bottom: -caption.outerHeight() });
        item.off('.captionslide')
            .on('mouseenter.captionslide', function () { caption.stop().animate({ bottom: 0 }, speed); })
            .on('mouseleave.captionslide', function () { caption.stop().animate({ bottom: -caption.outerHeight() }, speed); })
            .on('click.captionslide', '.caption', function (e) {
                /* a click on the caption, outside its links, opens the item as a click on its thumbnail does */
                if (!jQuery(e.target).closest('a, iframe').length) {
                    item.children('a.lvlightbox').each(function () { this.click(); });
                }
            });
    });
    if (window.lvBehavior) {
        lvBehavior();
    }
}
