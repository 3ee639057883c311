/* Thumbnail behaviour: tooltips on the thumbnails of galleries that switch them on (data-tooltips). */
function lvBehavior() {
    if (!jQuery.fn.tooltipster) {
        return;
    }
    jQuery('[data-tooltips=true]').each(function () {
        var gallery = jQuery(this), position = (gallery.data('tooltip-position') || 'top').split(' ')[0];
        gallery.find('.lvtooltip').not('.tooltipstered').tooltipster({
            side: position,
            theme: 'tooltipster-' + (gallery.data('tooltip-theme') || 'default').toLowerCase(),
            animationDuration: (parseFloat(gallery.data('tooltip-speed')) || 0.3) * 1000
        });
    });
}
