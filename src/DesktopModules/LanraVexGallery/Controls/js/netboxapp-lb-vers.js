/* Lightbox: opens a clicked a.lvlightbox in an overlay, with previous and next within its rel group,
   its title (data-title), description (data-description) and download link (data-download). */
(function ($) {
    var list = $(), index = 0;

    function group(link) {
        var rel = $(link).attr('rel') || '';
        if (rel === '' || rel.charAt(0) === '{') {
            return $(link);
        }
        return $('a.lvlightbox').filter(function () { return $(this).attr('rel') === rel; });
    }

    function overlay() {
        var box = $('#lvlb-overlay');
        if (box.length === 0) {
            box = $('<div id="lvlb-overlay"><div class="lvlb-box"><a href="#" class="lvlb-close">&times;</a><div class="lvlb-content"></div>' +
                '<div class="lvlb-info"><div class="lvlb-title"></div><div class="lvlb-description"></div><a class="lvlb-download"></a>' +
                '<span class="lvlb-count"></span></div><a href="#" class="lvlb-prev">&lsaquo;</a><a href="#" class="lvlb-next">&rsaquo;</a></div></div>').appendTo('body');
            box.on('click', '.lvlb-close', function () { close(); return false; });
            box.on('click', '.lvlb-prev', function () { show(index - 1); return false; });
            box.on('click', '.lvlb-next', function () { show(index + 1); return false; });
            box.on('click', function (e) { if (e.target === this) { close(); } });
        }
        return box;
    }

    function close() {
        $('#lvlb-overlay').hide().find('.lvlb-content').empty();
    }

    function show(i) {
        index = (i + list.length) % list.length;
        /* a caption's title shows its item as the item's thumbnail link does */
        var link = $(list[index]).closest('.captionslide').children('a.lvlightbox').add(list[index]).first(), box = overlay(), content = box.find('.lvlb-content').empty();
        var gallery = link.closest('[data-lightbox-title]'), href = link.attr('href');
        if (link.data('type') === 'iframe') {
            content.append($('<iframe frameborder="0" allowfullscreen="allowfullscreen"></iframe>').attr('src', href));
        } else if (link.data('type') === 'inline') {
            content.append($(href).clone().removeAttr('id').show());
        } else {
            content.append($('<img />').attr('src', href).attr('alt', link.data('title')));
        }
        box.find('.lvlb-title').text(gallery.data('lightbox-title') === false ? '' : link.data('title') || '');
        box.find('.lvlb-description').html(link.data('description') || '');
        box.find('.lvlb-download').attr('href', link.data('download') || '#').text(gallery.data('download-text') || '').toggle(!!link.data('download'));
        box.find('.lvlb-count').text(list.length > 1 ? (index + 1) + ' / ' + list.length : '');
        box.find('.lvlb-prev, .lvlb-next').toggle(list.length > 1);
        box.show();
    }

    $(document).on('click', 'a.lvlightbox', function (e) {
        if (/nolight$/.test($(this).attr('rel') || '')) {
            return;
        }
        e.preventDefault();
        list = group(this);
        show(list.index(this));
    });

    $(document).on('keydown', function (e) {
        if ($('#lvlb-overlay').is(':visible')) {
            if (e.which === 27) { close(); }
            if (e.which === 37) { show(index - 1); }
            if (e.which === 39) { show(index + 1); }
        }
    });
})(jQuery);
